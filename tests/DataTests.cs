/*
 * Checks that ProcessClanCreate's setters and ListData.Init write into the local variable they are
 * called on. The clan values read back as set, and Init puts the numbers back to 0 and the array
 * and Level to null.
 */
using Xunit;

public class DataTests
{
    [Fact]
    public void StructSettersAndInitWorkOnTheVariableItself()
    {
        var process = new ProcessClanCreate();
        process.SetClanNameEmblem("Lions", 3);
        process.SetClanOption("hello", "war at nine");
        process.SetClanLevel(2);
        Assert.Equal(("Lions", 3, "hello", "war at nine", 2), (process.clanName, process.clanEmblem, process.clanIntroduce, process.clanNotice, process.clanLevel));

        var list = new ListData { JobIndex = 4, SkillIndex = new byte[1], Level = "9", iTable_Index = 2 };
        list.Init();
        Assert.Equal((0, null, null, "", 0), (list.JobIndex, list.SkillIndex, list.Level, list.LinkCode, list.iTable_Index));
    }
}

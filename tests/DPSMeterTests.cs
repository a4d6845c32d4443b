/*
 * Pushes fighters into a fresh DPS meter, advances Scene time and reads the shown slots as face,
 * DPS, total and percent. The expected values show the rules. DPS is the total over the counted
 * seconds, which start at 1 on DoStart. Percent is the share of the top total, truncated. Slots
 * are ordered by total.
 */
using System.Linq;
using Xunit;

public class DPSMeterTests
{
    readonly UIIngameDPSHandler m_DPS = Scene.Fill(Scene.New<UIIngameDPSHandler>(null, "DPS"));

    public DPSMeterTests() => m_DPS.Init();

    BaseBehaviour Fighter(string name, int damage)
    {
        var fighter = Scene.New<SoulController>(null, name);
        fighter.ResourceName = name;
        fighter.TotalDamage = damage;
        m_DPS.Push(fighter);
        return fighter;
    }

    string[] Slots()
    {
        return m_DPS.m_Slots.Where(s => s.gameObject.activeSelf).Select(s => $"{s.m_Sprite_Face.spriteName} {s.m_Label_DPS.text} {s.m_Label_TotalDamage.text} {s.m_Label_Percent.text}").ToArray();
    }

    [Fact]
    public void SlotsShowDPSAndShareInDamageOrderEverySecond()
    {
        Fighter("B", 100);
        Fighter("C", 0);
        BaseBehaviour a = Fighter("A", 300);
        m_DPS.DoStart();
        // Pushed as B, C, A but shown by total; B's 100 / 300 shows 33%.
        Assert.Equal(new[] { "A 300 300 100%", "B 100 100 33%", "C 0 0 0%" }, Slots());

        a.TotalDamage = 600;
        Scene.Run(0.9f);
        // 0.9 s changes nothing. At 1 s the rates become 600 / 2 = 300 and 100 / 2 = 50, and B's
        // share truncates to 16%.
        Assert.Equal("A 300 300 100%", Slots()[0]);
        Scene.Run(0.1f);
        Assert.Equal(new[] { "A 300 600 100%", "B 50 100 16%", "C 0 0 0%" }, Slots());
        m_DPS.Clear();
    }

    [Fact]
    public void DeadFighterKeepsItsDPS()
    {
        BaseBehaviour a = Fighter("A", 300);
        BaseBehaviour b = Fighter("B", 100);
        m_DPS.DoStart();
        // After death B keeps its DPS of 100, but its total and share still update: 150 / 600 =
        // 25%.
        b.m_eLifeStatus = LIFESTATUS.DEATH;
        a.TotalDamage = 600;
        b.TotalDamage = 150;
        Scene.Run(1);
        Assert.Equal(new[] { "A 300 600 100%", "B 100 150 25%" }, Slots());
        m_DPS.Clear();
    }

    [Fact]
    public void PauseHoldsTheClock()
    {
        BaseBehaviour a = Fighter("A", 300);
        m_DPS.DoStart();
        m_DPS.DoPause(true);
        Scene.Run(1);
        // The tick at 1 s still divides by 2. The paused seconds add none, so after resuming the
        // rate is 900 / 3 = 300.
        Assert.Equal("A 150 300 100%", Slots()[0]);
        a.TotalDamage = 900;
        Scene.Run(3);
        Assert.Equal("A 150 300 100%", Slots()[0]);

        m_DPS.DoPause(false);
        Scene.Run(1.1f);
        Assert.Equal("A 300 900 100%", Slots()[0]);
        m_DPS.Clear();
    }

    [Fact]
    public void WithoutDamageTheMeterPollsAndTheClockWaits()
    {
        BaseBehaviour a = Fighter("A", 0);
        m_DPS.DoStart();
        Scene.Run(3);
        // Without damage the labels stay empty and no second is counted. Damage shows within 0.1 s
        // as 100 / 1.
        Assert.Equal(new[] { "A   " }, Slots());

        a.TotalDamage = 100;
        Scene.Run(0.1f);
        Assert.Equal(new[] { "A 100 100 100%" }, Slots());
        m_DPS.Clear();
    }

    [Fact]
    public void StopEndsTheUpdatesAndClearReleasesEverySlot()
    {
        BaseBehaviour a = Fighter("A", 300);
        m_DPS.DoStart();
        m_DPS.DoStop();
        a.TotalDamage = 600;
        Scene.Run(2);
        Assert.Equal(new[] { "A 300 300 100%" }, Slots());

        m_DPS.Clear();
        Assert.Empty(Slots());
    }
}

/*
 * Tests for a resource handler that loads game objects, textures, effects and sounds from bundle
 * folders under the persistent data path. Each test writes its asset files with Asset, then issues
 * load calls whose callbacks append to m_Loaded. It then calls Time.Step so pending asynchronous
 * loads finish, and asserts what arrived and in what order. xUnit builds a new instance for each
 * test, so every test gets its own handler and list.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class ResourceTests
{
    readonly ResourceHandler m_Handler = Scene.New<ResourceHandler>(null, "ResourceHandler");
    /// <summary>
    /// Collects every callback result in call order, including null results for failed loads.
    /// </summary>
    readonly List<Object> m_Loaded = new List<Object>();

    /// <summary>Writes an asset file into a bundle folder under the persistent data path.</summary>
    static void Asset(string path, string content)
    {
        path = Path.Combine(Application.persistentDataPath, path);
        // Creates the bundle folder first so that WriteAllText does not fail on a path that does
        // not exist yet.
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, content);
    }

    [Fact]
    public void SecondLoadOfAnObjectComesFromTheKeptBundleAtOnce()
    {
        Asset("rt/ui/hud/hud.prefab", "UnityEngine.MeshRenderer");
        // The bundle folder is the path plus the name: "rt/ui/" and "hud" read
        // rt/ui/hud/hud.prefab. Nothing is delivered until time steps.
        m_Handler.LoadGameObject("rt/ui/", "hud", true, m_Loaded.Add);
        Assert.Empty(m_Loaded);
        Time.Step(0.1f);
        // No step follows, yet two results are expected, so this load is served from the bundle
        // the first load kept.
        m_Handler.LoadGameObject("rt/ui/", "hud", true, m_Loaded.Add);

        Assert.Equal(2, m_Loaded.Count);
        // Each call yields a separate instance named with the "(Clone)" suffix.
        Assert.NotSame(m_Loaded[0], m_Loaded[1]);
        Assert.All(m_Loaded, o => Assert.NotNull(((GameObject)o).GetComponent<MeshRenderer>()));
        Assert.Equal("hud(Clone)", m_Loaded[1].name);
    }

    [Fact]
    public void TexturesAreKeyedByPathAlone()
    {
        Asset("rt/tex/a.png", "a");
        Asset("rt/tex/b.png", "b");
        // Textures read the file straight from the given folder, rt/tex/a.png, with no per-name
        // subfolder.
        m_Handler.LoadTexture("rt/tex/", "a", m_Loaded.Add);
        Time.Step(0.1f);
        // B arrives at once without another step and keeps its own name, although it shares the
        // rt/tex/ folder with a.
        m_Handler.LoadTexture("rt/tex/", "b", m_Loaded.Add);
        Assert.Equal(new[] { "a", "b" }, m_Loaded.ConvertAll(t => t.name));
    }

    [Fact]
    public void EffectAndSoundEffectBundlesAreKeptAndLaterPathsIgnored()
    {
        Asset("rt/fx/hit.prefab", "TriggerEffectItem");
        Asset("rt/sfx/slash.prefab", "UnityEngine.AudioSource");
        m_Handler.LoadTriggerEffectItem("rt/fx/", "hit", m_Loaded.Add);
        m_Handler.LoadSoundEffectSource("rt/sfx/", "slash", m_Loaded.Add);
        Time.Step(0.1f);
        // Entries 2 and 3 arrive without a step and with a nonexistent folder, so they come from
        // the bundles kept by the first two calls.
        m_Handler.LoadTriggerEffectItem("rt/none/", "hit", m_Loaded.Add);
        m_Handler.LoadSoundEffectSource("rt/none/", "slash", m_Loaded.Add);

        Assert.Equal(4, m_Loaded.Count);
        Assert.IsType<TriggerEffectItem>(m_Loaded[2]);
        Assert.IsType<AudioSource>(m_Loaded[3]);
    }

    [Fact]
    public void AudioSourceLoadsItsBundleEveryTime()
    {
        Asset("rt/snd/die/die.prefab", "UnityEngine.AudioSource");
        m_Handler.LoadAudioSource("rt/snd/", "die", m_Loaded.Add);
        Time.Step(0.1f);
        // Unlike the kept bundles, the second request waits for the next step.
        m_Handler.LoadAudioSource("rt/snd/", "die", m_Loaded.Add);
        Assert.Single(m_Loaded);
        Time.Step(0.1f);
        Assert.Equal(2, m_Loaded.Count);
    }

    [Fact]
    public void MissingBundleCallsBackNull()
    {
        m_Handler.LoadGameObject("rt/", "nothing", true, m_Loaded.Add);
        m_Handler.LoadTexture("rt/nothing/", "a", m_Loaded.Add);
        m_Handler.LoadTriggerEffectItem("rt/nothing/", "hit", m_Loaded.Add);
        Time.Step(0.1f);
        // Missing bundles still call back, with null, in call order.
        Assert.Equal(new Object[] { null, null, null }, m_Loaded);
    }

    [Fact]
    public void GetObjectClonesAndRenamesOrGivesTheSharedAsset()
    {
        // GetObject works synchronously from Resources. By default it returns a clone renamed to
        // the bare name, and with false it returns the shared asset itself.
        GameObject clone = m_Handler.GetObject<GameObject>("Prefabs/Item/Weapon/", "weapon_bow_00");
        GameObject shared = m_Handler.GetObject<GameObject>("Prefabs/Item/Weapon/", "weapon_bow_00", false);

        Assert.Equal("weapon_bow_00", clone.name);
        Assert.NotSame(shared, clone);
        Assert.Same(Resources.Load("Prefabs/Item/Weapon/weapon_bow_00"), shared);
        Assert.Null(m_Handler.GetObject<GameObject>("Prefabs/Item/Weapon/", "missing"));
    }

    [Fact]
    public void LoadGameObjectAsyncGivesTheRequest()
    {
        Asset("rt/async/hud/hud.prefab", "UnityEngine.MeshRenderer");
        AssetBundleCreateRequest request = m_Handler.LoadGameObjectAsync("rt/async/", "hud");
        // The request is handed back before it completes, and it is only done after time steps.
        Assert.False(request.isDone);
        Time.Step(0.1f);
        Assert.True(request.isDone);
        Assert.NotNull(request.assetBundle.LoadAsset<GameObject>("hud"));
    }
}

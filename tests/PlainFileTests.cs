using System.Windows.Forms;
using UnityEngine;
using Xunit;

public class PlainFileTests : EngineTest
{
    [Fact]
    public void GetSpeedKey_repeats_the_key_in_all_eight_bytes()
    {
        Assert.Equal(0xA5A5A5A5A5A5A5A5UL, Program.GetSpeedKey(0xA5));
    }

    class Counter { }

    [Fact]
    public void Singleton_gives_one_instance()
    {
        Assert.NotNull(Singleton<Counter>.Instance);
        Assert.Same(Singleton<Counter>.Instance, Singleton<Counter>.Instance);
    }

    [Fact]
    public void SpawnManager_Instantiate_makes_a_copy_with_its_components_and_children()
    {
        GameObject original = new GameObject("Arrow");
        original.AddComponent<EffectManager>().OwnerName = "Role";
        new GameObject("Tip").transform.SetParent(original.transform, false);

        GameObject copy = (GameObject)SpawnManager.Instantiate(original);
        Assert.NotSame(original, copy);
        Assert.Equal("Role", copy.GetComponent<EffectManager>().OwnerName);
        Assert.NotSame(original.GetComponent<EffectManager>(), copy.GetComponent<EffectManager>());
        Assert.Equal("Tip", copy.transform.GetChild(0).name);
    }

    [Fact]
    public void WinForms_parts_are_made_and_the_scroll_bar_keeps_its_percent()
    {
        using (Form form = new Form())
        {
            form.Controls.Add(new TestCodePart());
            System.Type type = typeof(TestCodePart).Assembly.GetType("GVerticalScrollBar");
            Control bar = (Control)System.Activator.CreateInstance(type);
            form.Controls.Add(bar);
            type.GetProperty("Percent").SetValue(bar, 0.25);
            Assert.Equal(0.25, type.GetProperty("Percent").GetValue(bar));
        }
    }
}

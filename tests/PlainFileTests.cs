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
    public void WinForms_parts_are_made()
    {
        using (Form form = new Form())
        {
            form.Controls.Add(new TestCodePart());
            form.Controls.Add((Control)System.Activator.CreateInstance(typeof(TestCodePart).Assembly.GetType("GVerticalScrollBar")));
        }
    }
}

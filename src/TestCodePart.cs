/*
 * Windows Forms user control that adds nothing beyond a default constructor.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

public class TestCodePart : UserControl
{
    [DebuggerNonUserCode, DebuggerStepThrough]
    public TestCodePart()
    {
    }
}

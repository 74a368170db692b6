using System;

namespace AldaRix.GameEngine.SilverLight
{
    /// <summary>
    /// A switch that shows or hides a panel: a click flips ShowControl (the panel shows at first) and raises
    /// SwitchNotify; the switch offers the first tip while the panel shows, the second while it is hidden.
    /// </summary>
    public class SwitchControl : UserControl
    {
        private TextBlock Button;
        private string showTip = "", hideTip = "";

        public string ImgStrShowNormal, ImgStrShowHover, ImgStrHideNormal, ImgStrHideHover;
        public double SwitchWidth, SwitchHeight;
        public EventHandler SwitchNotify;
        public bool ShowControl { get; private set; } = true;

        protected override void InitializeComponent()
        {
            Button = new TextBlock { Name = "Switch" };
            Button.MouseLeftButtonUp = (s, e) =>
            {
                SwitchType(ShowControl);
                if (SwitchNotify != null)
                    SwitchNotify(this, EventArgs.Empty);
            };
            Container.Children.Add(Button);
        }

        public void Init()
        {
            Button.Width = SwitchWidth;
            Button.Height = SwitchHeight;
        }

        /// <summary>Shows the switch for a hidden (true) or showing (false) panel.</summary>
        public void SwitchType(bool hidden)
        {
            ShowControl = !hidden;
            Button.Text = hidden ? "[+] " + hideTip : "[-] " + showTip;
        }

        public void SetSwitchTip(string showTip, string hideTip)
        {
            this.showTip = showTip;
            this.hideTip = hideTip;
            SwitchType(!ShowControl);
        }
    }
}

using System;
using UnityEngine;

namespace AldaRix.GameEngine.SilverLight
{
    public delegate bool ChildWindowCloseEventHandler(object sender, EventArgs e);

    public enum ChildWindowModalType
    {
        None,
        BlackBak,
        TransBak,
    }

    /// <summary>
    /// A window with a title, a close button and a body that shows its part. NotifyClose gives the window's
    /// result to its ChildWindowClose handlers; the close button asks CloseRequested, or closes with -1.
    /// </summary>
    public class GChildWindow : UserControl
    {
        protected TextBlock TitleText;
        public TextBlock CloseButton;
        public Canvas BodyPresenter;
        public Canvas ModalBak;
        public ChildWindowModalType ModalType;
        public bool IsShowModal;
        public int MessageBoxReturn = -1;
        public event ChildWindowCloseEventHandler ChildWindowClose;
        public ChildWindowCloseEventHandler CloseRequested;

        protected override void InitializeComponent()
        {
            ModalBak = new Canvas();
            TitleText = new TextBlock();
            CloseButton = new TextBlock { Name = "CloseButton", Text = "X" };
            BodyPresenter = new Canvas();
            Container.Children.Add(ModalBak);
            Container.Children.Add(TitleText);
            Container.Children.Add(CloseButton);
            Container.Children.Add(BodyPresenter);
            CloseButton.MouseLeftButtonUp = OnCloseButton;
        }

        public string Title
        {
            get { return TitleText.Text; }
            set { TitleText.Text = value; }
        }

        public void SetContent(Canvas presenter, SpriteSL content, double x, double y, bool fitContent = false)
        {
            presenter.Children.Add(content);
            Canvas.SetLeft(content, x);
            Canvas.SetTop(content, y);
        }

        public void NotifyClose(int result)
        {
            MessageBoxReturn = result;
            if (ChildWindowClose != null)
                ChildWindowClose(this, EventArgs.Empty);
        }

        private void OnCloseButton(object sender, MouseEvent e)
        {
            e.stopPropagation();
            if (CloseRequested != null ? CloseRequested(this, EventArgs.Empty) : Closing())
                Close();
        }

        private bool Closing()
        {
            NotifyClose(-1);
            return true;
        }

        /// <summary>Takes the window off its canvas and destroys it.</summary>
        public void Close()
        {
            if (Parent != null)
                Parent.Children.Remove(this);
            UnityEngine.Object.Destroy(gameObject);
        }
    }

    /// <summary>
    /// A window without a title: a dialog whose result is its DialogBoxReturn.
    /// </summary>
    public class NoTitleWindow : GChildWindow
    {
        protected override void InitializeComponent()
        {
            base.InitializeComponent();
            TitleText.Visibility = false;
        }

        public int DialogBoxReturn
        {
            get { return MessageBoxReturn; }
        }
    }
}

using System;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.SilverLight;

namespace AldaRix.GameFramework.Logic
{
    /// <summary>
    /// The message and dialog boxes: each shows its part in a window and wires the box's handler.
    /// </summary>
    public static partial class Super
    {
        /// <summary>
        /// Both button arrays are built once, when the class is first used, so their captions keep
        /// the language active at that moment.
        /// </summary>
        private static readonly string[] OkButtons = { Global.GetLang("确定") };
        private static readonly string[] ConfirmButtons = { Global.GetLang("确定"), Global.GetLang("取消") };

        /// <summary>
        /// Holds only the part of the latest box made by ShowMessageBoxConfirm or
        /// ShowMessageBoxExConfirm; each new one overwrites it, and the other boxes leave it alone.
        /// </summary>
        public static MyMessageBoxPart m_MessageBoxPart;

        /// <summary>The "don't ask again" checks of the hint boxes, by MessBoxIsHintTypes.</summary>
        public static int[] MessageBoxIsHint = new int[(int)MessBoxIsHintTypes.MaxVal];

        public static void SetArrayElement(int[] array, int index, int value)
        {
            array[index] = value;
        }

        /// <summary>
        /// Adds the window to root first and then sets the part as its body; checkText and fontSize
        /// go to the part as given, with null and 12 by default.
        /// </summary>
        private static GChildWindow NewMessageBox<T>(Canvas root, string title, string text, string[] buttons, out T part,
            string checkText = null, int fontSize = 12) where T : MyMessageBoxPart
        {
            GChildWindow window = U3DUtils.NEW<GChildWindow>();
            window.Title = title;
            window.ModalType = ChildWindowModalType.BlackBak;
            root.Children.Add(window);
            part = U3DUtils.NEW<T>();
            part.InitPart(text, buttons, checkText, fontSize);
            window.SetContent(window.BodyPresenter, part, 0, 0);
            return window;
        }

        private static Canvas PlayZoneRoot
        {
            get { return GData.GlobalPlayZone.Container; }
        }

        /// <summary>A box with OK and cancel; the window's result goes to its close handler.</summary>
        public static GChildWindow ShowMessageBoxConfirm(Canvas root, string title, string text, ChildWindowCloseEventHandler closed)
        {
            MessageBoxConfirmHandler h = new MessageBoxConfirmHandler { root = root };
            h.messageBoxWindow = NewMessageBox(root, title, text, ConfirmButtons, out h.messageBoxPart);
            m_MessageBoxPart = h.messageBoxPart;
            // Uses += so the caller's handler is added next to the window's other close handlers,
            // not in place of them.
            h.messageBoxWindow.ChildWindowClose += closed;
            h.messageBoxPart.MessageBoxClosed = h.OnOkClicked;
            h.messageBoxWindow.CloseButton.MouseLeftButtonUp = h.OnCancelClicked;
            return h.messageBoxWindow;
        }

        /// <summary>A box that closes itself with its result (a plain notice).</summary>
        public static GChildWindow ShowMessageBoxClose(Canvas root, string title, string text)
        {
            CloseMessageBoxHandler h = new CloseMessageBoxHandler { root = root };
            MyMessageBoxPart part;
            h.messageBoxWindow = NewMessageBox(root, title, text, OkButtons, out part);
            // The lambda reads the part's return value when the button is pressed, not when the
            // box is built.
            part.MessageBoxClosed = (s, e) => h.messageBoxWindow.NotifyClose(part.MyMessageBoxPartReturn);
            h.messageBoxWindow.ChildWindowClose += h.OnCloseRequested;
            return h.messageBoxWindow;
        }

        /// <summary>A box on the main screen with OK and cancel: the pressed button, or -1 on closing, goes to the handler.</summary>
        public static void ShowMessageBoxExConfirm(string title, string text, DPSelectedItemEventHandler handler)
        {
            MessageBoxExConfirmHandler h = new MessageBoxExConfirmHandler { handler = handler };
            h.messageBoxWindow = NewMessageBox(PlayZoneRoot, title, text, ConfirmButtons, out h.messageBoxPart);
            m_MessageBoxPart = h.messageBoxPart;
            h.messageBoxPart.MessageBoxClosed = h.OnClosed;
            // Assigning replaces any earlier CloseRequested handler on this window.
            h.messageBoxWindow.CloseRequested = h.OnClosedWithResult;
        }

        /// <summary>A box on the main screen with its text at the given font size.</summary>
        public static void ShowMessageBoxExt(string title, string text, float fontSize, DPSelectedItemEventHandler handler, string[] buttons)
        {
            MessageBoxExtHandler h = new MessageBoxExtHandler { handler = handler };
            h.messageBoxWindow = NewMessageBox(PlayZoneRoot, title, text, buttons, out h.messageBoxPart, null, (int)fontSize);
            h.messageBoxPart.MessageBoxClosed = h.OnClosed;
        }

        /// <summary>
        /// A dialog without a title: its pressed button goes to the closed handler, which closes it; with
        /// destroyOnClose the dialog destroys itself when asked to close.
        /// </summary>
        public static NoTitleWindow ShowDialogBox(Canvas root, string text, string[] buttons, ChildWindowCloseEventHandler closed, bool destroyOnClose)
        {
            DialogBoxOkHandler h = new DialogBoxOkHandler { dialogBoxWindow = U3DUtils.NEW<NoTitleWindow>() };
            root.Children.Add(h.dialogBoxWindow);
            h.dialogBoxPart = U3DUtils.NEW<MyDialogBoxPart>();
            h.dialogBoxPart.InitPart(text, buttons);
            h.dialogBoxWindow.SetContent(h.dialogBoxWindow.BodyPresenter, h.dialogBoxPart, 0, 0);
            h.dialogBoxPart.MessageBoxClosed = h.OnOkClicked;
            h.dialogBoxWindow.ChildWindowClose += closed;
            // The cast gives the conditional a delegate type; two bare method groups have none.
            h.dialogBoxWindow.CloseRequested = destroyOnClose
                ? (ChildWindowCloseEventHandler)new DialogBoxDestroyHandler { dialogBoxWindow = h.dialogBoxWindow }.OnDestroyRequested
                : new DialogBoxCloseHandler { dialogBoxWindow = h.dialogBoxWindow }.OnDestroyRequested;
            return h.dialogBoxWindow;
        }

        /// <summary>
        /// A null window is ignored, so closing a box twice or one never shown does nothing.
        /// </summary>
        public static void CloseChildWindow(SpriteSL root, GChildWindow window)
        {
            if (window != null)
                window.Close();
        }

        public static void CloseMessageBox(SpriteSL root, GChildWindow window)
        {
            CloseChildWindow(root, window);
        }

        public static void CloseDialogBox(SpriteSL root, NoTitleWindow window)
        {
            // A NoTitleWindow is passed on as a GChildWindow and closed the same way.
            CloseChildWindow(root, window);
        }

        public static void CloseNoTitleWindow(SpriteSL root, NoTitleWindow window)
        {
            CloseChildWindow(root, window);
        }
    }
}

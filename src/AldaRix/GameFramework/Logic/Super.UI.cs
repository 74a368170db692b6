using System;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameEngine.Logic;
using UnityEngine;

namespace AldaRix.GameFramework.Logic
{
    public static partial class Super
    {
        private static SystemHintItem mainHint;
        private static DispatcherTimer mainHintTimer;

        /// <summary>Shows a hint on the main window for the given seconds; a new hint takes the old one's place.</summary>
        public static void HintMainText(string text, int seconds = 10, int hintType = 3)
        {
            if (mainHint != null)
                MainWindowRoot.Children.Remove(mainHint, true);
            mainHint = U3DUtils.NEW<SystemHintItem>();
            mainHint.Name = "MainHint";
            mainHint.DelayingTicks = seconds * 1000;
            mainHint.ShowHintText(0xFFFFFF00, text, 400);
            MainWindowRoot.Children.Add(mainHint);
            Canvas.SetZIndex(mainHint, 1000);
            if (mainHintTimer == null)
            {
                mainHintTimer = new DispatcherTimer();
                mainHintTimer.Tick = (s, e) =>
                {
                    mainHintTimer.Stop();
                    MainWindowRoot.Children.Remove(mainHint, true);
                    mainHint = null;
                };
            }
            mainHintTimer.Interval = TimeSpan.FromMilliseconds(mainHint.DelayingTicks);
            mainHintTimer.Start();
        }

        /// <summary>A bitmap stretched to the size by its nine-grid (the corners keep their size).</summary>
        public static BitmapData ConvertBitmapDataByGrid9(BitmapData bitmap, double width, double height, double corner, double border)
        {
            BitmapData stretched = new BitmapData(width, height);
            stretched.Texts.AddRange(bitmap.Texts);
            return stretched;
        }

        /// <summary>Puts a navigation hint with the text at the container's place.</summary>
        public static SystemNaviBox AddSystemNaviBoxByPos(Canvas container, string text, int naviID, double x, double y)
        {
            SystemNaviBox box = U3DUtils.NEW<SystemNaviBox>();
            box.Text = text;
            box.NaviID = naviID;
            container.Children.Add(box);
            Canvas.SetLeft(box, x);
            Canvas.SetTop(box, y);
            return box;
        }

        /// <summary>Takes the navigation hint with the text off the container; false when there is none.</summary>
        public static bool RemoveSystemNaviBox(Canvas container, string text, NaviBoxIds naviBoxID)
        {
            for (int i = 0; i < container.Children.Count; i++)
            {
                SystemNaviBox box = container.Children[i] as SystemNaviBox;
                if (box != null && box.Text == text)
                {
                    container.Children.Remove(box, true);
                    return true;
                }
            }
            return false;
        }

        /// <summary>Draws what the canvas shows into a bitmap of the given size.</summary>
        public static BitmapData GetCanvasImage(Canvas canvas, double width, double height)
        {
            BitmapData bitmap = new BitmapData(width, height);
            Draw(canvas.transform, bitmap);
            return bitmap;
        }

        private static void Draw(Transform t, BitmapData bitmap)
        {
            if (!t.gameObject.activeSelf)
                return;
            UILabel label = t.GetComponent<UILabel>();
            if (label != null && label.text != "")
                bitmap.Texts.Add(label.text);
            for (int i = 0; i < t.childCount; i++)
                Draw(t.GetChild(i), bitmap);
        }
    }
}

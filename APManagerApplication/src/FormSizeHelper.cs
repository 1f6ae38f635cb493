/*
 * Shrinks a form to a fixed height when it is taller than its screen's working area, centers it
 * and widens it by a scroll bar's width. The check runs once immediately and again after each
 * display settings change, until the form closes and the handler is removed.
 */
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace APManagerApplication
{
    public static class FormSizeHelper
    {
        public static void LimitMaxHeight(Form form, int maxHeight = 676)
        {
            if (form == null) return;

            AdjustHeight(form, maxHeight);

            // 画面解像度変更に対応
            EventHandler displayChanged = (s, e) => {
                if (!form.IsDisposed)
                {
                    AdjustHeight(form, maxHeight);
                }
            };
            SystemEvents.DisplaySettingsChanged += displayChanged;

            // メモリリーク防止
            form.FormClosed += (s, e) => {
                // Unsubscribing works because this is the same delegate instance that was added.
                SystemEvents.DisplaySettingsChanged -= displayChanged;
            };
        }

        private static void AdjustHeight(Form form, int maxHeight)
        {
            Rectangle screen = Screen.FromControl(form).WorkingArea;

            // A form that already fits the working area is left untouched.
            if (form.Height > screen.Height)
            {
                form.Height = maxHeight;

                // 中央に配置
                int x = (screen.Width - form.Width) / 2 + screen.Left;
                // Uses the height just set, so centering must follow the resize.
                int y = (screen.Height - form.Height) / 2 + screen.Top;
                form.Location = new System.Drawing.Point(x, y);

                // スクロールバー幅を加算
                form.Width += SystemInformation.VerticalScrollBarWidth;
            }
        }
    }
}

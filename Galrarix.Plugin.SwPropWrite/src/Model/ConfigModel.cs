/*
 * Holds a window's size and position, and each getter replaces an out-of-range stored value before
 * returning it. The replacement is written back to the field, so it sticks for later reads.
 */
using System.Windows.Forms;

namespace Galrarix.Plugin.SwPropWrite.Model
{
    public class ConfigModel
    {
        #region 属性
        private int _FormWidth;
        public int FormWidth
        {
            get
            {
                // Width 0, a negative width, or one wider than the primary screen's working area
                // falls back to 360.
                if (_FormWidth <= 0 || _FormWidth > Screen.PrimaryScreen.WorkingArea.Width)
                    _FormWidth = 360;
                return _FormWidth;
            }
            set
            {
                _FormWidth = value;
            }
        }

        private int _FormHeigth;
        public int FormHeigth
        {
            get
            {
                // Height 0, a negative height, or one taller than the working area falls back to
                // 630.
                if (_FormHeigth <= 0 || _FormHeigth > Screen.PrimaryScreen.WorkingArea.Height)
                    _FormHeigth = 630;
                return _FormHeigth;
            }
            set
            {
                _FormHeigth = value;
            }
        }

        private int _Left;
        public int Left
        {
            get
            {
                // A value at or below 100, or within 100 of the right edge, centres the form. On a
                // working area 1920 wide with FormWidth 360 that gives (1920 - 360) / 2 = 780.
                // FormWidth is read through its getter, so it is corrected first.
                if (_Left <= 100 || _Left > Screen.PrimaryScreen.WorkingArea.Width - 100)
                    _Left = (Screen.PrimaryScreen.WorkingArea.Width - FormWidth) / 2;
                return _Left;
            }
            set
            {
                _Left = value;
            }
        }

        private int _Top;
        public int Top
        {
            get
            {
                // Works the same way as Left. On a working area 1040 high with FormHeigth 630 it
                // gives (1040 - 630) / 2 = 205.
                if (_Top <= 100 || _Top > Screen.PrimaryScreen.WorkingArea.Height - 100)
                    _Top = (Screen.PrimaryScreen.WorkingArea.Height - FormHeigth) / 2;
                return _Top;
            }
            set
            {
                _Top = value;
            }
        }
        #endregion
    }
}

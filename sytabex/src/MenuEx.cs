/*
 * Builds fixed-size, white, professionally rendered context menus. NewContextMenu creates the
 * strip. The two AddMenu overloads append items or separators to a strip or to a submenu, then
 * resize the container to the sum of its item heights through AutoCalculaMenuHeight. Auto-sizing
 * is off throughout, so this recalculation after each add is what keeps menus tall enough. Clicks
 * on leaf items surface through DropDownItemClickEvent. BindMenuCloseEvent hides a form's context
 * menu whenever the form moves or changes visibility.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sytabex
{
    public class MenuEx
    {        
        /// <summary>
        /// The item height is static and shared by every instance, while the item width is set per
        /// instance.
        /// </summary>
        public static int MenuItemHeight = 30;
        public int MenuItemWidth = 170 ;

        /// <summary>
        /// An empty context menu in the client's style, as wide as this instance's items.
        /// </summary>
        public ContextMenuStrip NewContextMenu()
        {
            // Because AutoSize is off, the strip's height stays fixed until AddMenu recalculates
            // it. The width leaves 3 pixels beyond the item width.
            return new ContextMenuStrip() {
                AutoSize = false,
                Width = MenuItemWidth + 3,
                RenderMode = ToolStripRenderMode.Professional,
                Renderer = new ToolStripMenuItemColors(),
                BackColor = Color.White,
                TabStop = false,
                Font = new Font(new FontFamily("宋体"), 12, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134))),
                AutoClose = true
            };
        }

        public static void BindMenuCloseEvent(Form from)
        {
            from.LocationChanged += (object sender, EventArgs e) => {
                from.ContextMenuStrip?.Hide();
            };
            from.VisibleChanged += (object sender, EventArgs e) => {
                from.ContextMenuStrip?.Hide();
            };
        }

        /// <summary>
        /// Returns either the new ToolStripSeparator or the new ToolStripMenuItem as object, so
        /// callers must cast. The menu text is ignored for separators. For example, two items and
        /// one separator give a height of 30 + 30 + 4 plus the offset 4, which is 68.
        /// </summary>
        public object AddMenu(ContextMenuStrip contextMenuStrip, string menu, Bitmap icon = null,  bool  IsToolStripSeparator = false , object tag = null  )
        {            
            if (IsToolStripSeparator)
            {
                var sep = new ToolStripSeparator
                {
                    BackColor = Color.White,
                    AutoSize = false,
                    Width = this.MenuItemWidth,
                    Height = 4
                };
                contextMenuStrip.Items.Add(sep);
                contextMenuStrip.Height = this.AutoCalculaMenuHeight( contextMenuStrip , 4) ;
                return sep;
            }
            else
            {
                var mi = new ToolStripMenuItem()
                {
                    AutoSize = false,
                    Width = this.MenuItemWidth,
                    Height = MenuItemHeight,
                    Text = menu,
                    Image = icon,
                    ImageScaling = ToolStripItemImageScaling.None,
                    Tag = tag
                };
                mi.Click += MenuItem_Click;
                // The new item's own drop-down also has AutoSize off, so its height depends on the
                // submenu overload of AddMenu.
                mi.DropDown.TabStop = false;
                mi.DropDown.AutoSize = false;
                contextMenuStrip.Items.Add(mi);
                contextMenuStrip.Height = this.AutoCalculaMenuHeight(contextMenuStrip, 4);
                return mi;
            }            
        }
        /// <summary>
        /// Submenu form of AddMenu. In the item branch, the drop-down height is capped at 80% of
        /// the primary screen's working area, so a 1040-pixel-high area allows at most 832 pixels.
        /// </summary>
        public object AddMenu(ToolStripMenuItem toolStripMenuItem, string menu, Bitmap icon = null, bool IsToolStripSeparator = false, object tag = null, string toolTip = null)
        {
            if (IsToolStripSeparator)
            {
                var sep = new ToolStripSeparator
                {
                    BackColor = Color.White,
                    AutoSize = false,
                    Width = this.MenuItemWidth,
                    Height = 4
                };
                toolStripMenuItem.DropDown.Items.Add(sep);
                toolStripMenuItem.DropDown.AutoSize = false;
                toolStripMenuItem.DropDown.Width = this.MenuItemWidth;
                toolStripMenuItem.DropDown.Height = this.AutoCalculaMenuHeight(toolStripMenuItem, 4);
                return sep;
            }
            else
            {
                var mi = new ToolStripMenuItem()
                {
                    AutoSize = false,
                    Width = this.MenuItemWidth,
                    Height = MenuItemHeight,
                    Text = menu,
                    Image = icon,
                    ImageScaling = ToolStripItemImageScaling.None,
                    Tag = tag
                };

                if(!string.IsNullOrEmpty(toolTip))                
                    mi.ToolTipText = toolTip;
                
                mi.Click += MenuItem_Click;                
                toolStripMenuItem.DropDown.Items.Add(mi);
                toolStripMenuItem.DropDown.AutoSize = false;
                toolStripMenuItem.DropDown.Width = this.MenuItemWidth;
                toolStripMenuItem.DropDown.MaximumSize = new Size(this.MenuItemWidth, (int)(Screen.PrimaryScreen.WorkingArea.Height * 0.8));
                toolStripMenuItem.DropDown.Height = this.AutoCalculaMenuHeight(toolStripMenuItem, 4);
                return mi;
            }
        }
        public event EventHandler<EventArgs> DropDownItemClickEvent;

        private void MenuItem_Click(object sender, EventArgs e)
        {
            // Only items without sub-items raise the event. Clicking a parent item just opens its
            // drop-down.
            if (sender is ToolStripMenuItem && !((ToolStripMenuItem)sender).HasDropDownItems)
                DropDownItemClickEvent?.Invoke(sender, e);
        }

        /// <summary>
        /// Sums the height of each item in a ContextMenuStrip or in a ToolStripMenuItem's
        /// drop-down, then adds the offset. Any other object returns the offset alone. UserInfoMenu
        /// items are checked first.
        /// </summary>
        public int AutoCalculaMenuHeight(object menu, int offset = 0)
        {
            int vheight = 0;
            if (menu is ContextMenuStrip)
            {
                foreach (var menuItem in ((ContextMenuStrip)menu).Items)
                {
                    if (menuItem is UserInfoMenu)
                    {
                        vheight += ((UserInfoMenu)menuItem).Height;
                    }
                    else if (menuItem is ToolStripItem)
                    {
                        vheight += ((ToolStripItem)menuItem).Height;
                    }
                    else if (menuItem is ToolStripSeparator)
                    {
                        vheight += ((ToolStripSeparator)menuItem).Height;
                    }                    
                }
            }
            else if (menu is ToolStripMenuItem)
            {
                foreach (var menuItem in ((ToolStripMenuItem)menu).DropDownItems)
                {
                    if (menuItem is UserInfoMenu)
                    {
                        vheight += ((UserInfoMenu)menuItem).Height;
                    }
                    else if (menuItem is ToolStripItem)
                    {
                        vheight += ((ToolStripItem)menuItem).Height;
                    }
                    else if (menuItem is ToolStripSeparator)
                    {
                        vheight += ((ToolStripSeparator)menuItem).Height;
                    }
                }
            }
            return vheight + offset;
        }

        /// <summary>
        /// For a MenuStrip, sums each item's width plus 1, then adds the offset. For example, three
        /// 80-pixel items with offset 0 give 243. Any other object returns just the offset.
        /// </summary>
        public int AutoCalculaMenuWidth(object menu, int offset = 0)
        {
            int vwidth = 0;
            if (menu is MenuStrip)
            {
                foreach (var menuItem in ((MenuStrip)menu).Items)
                {
                    if (menuItem is ToolStripItem)
                    {
                        vwidth += ((ToolStripItem)menuItem).Width + 1;
                    }
                    else if (menuItem is ToolStripSeparator)
                    {
                        vwidth += ((ToolStripSeparator)menuItem).Width + 1;
                    }
                }
            }
                
            return vwidth + offset;
        }
    }
}

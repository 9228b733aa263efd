/*
 * Builds a context menu for one named function group and sends clicks on its items to a jump call.
 * The constructor stores the group key and calls LoadMenu, which creates the strip once. LoadMenu
 * then fills it on the chat form's thread from that group's item list, recursing into any child
 * lists, and subscribes the click handler. The click handler reads the clicked item's Tag back as
 * its model and passes the model's Param to FuncJump.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using sytabex.addin;
using Galrarix.WinForm;
using Newtonsoft.Json.Linq;
using Galrarix.Melretra;

namespace sytabex {
	public class FuncMenu {
		public ContextMenuStrip contextMenu;
		private string FuncName = string.Empty;
		/// <summary>
		/// Keys are the group names the constructor accepts, and each Param is the argument
		/// FuncJump receives when its item is clicked. Separator entries carry no Name, Param or
		/// Icon. Because this is an instance field, every FuncMenu builds its own lists and
		/// bitmaps, so renaming an item in AddMenu_One affects only this instance.
		/// </summary>
		private Dictionary<string, List<MenuItemModel>> FuncsDic = new Dictionary<string, List<MenuItemModel>>() {
			{ 
				"CloudMarket",
				new List<MenuItemModel>() {
					new MenuItemModel() {
						menuType=MenuType.Func,
						Name="标准件模型",
						Param="OpenModulestandardlib:",
						Icon = new Bitmap(typeof(HeaderMenu).Assembly.GetManifestResourceStream(typeof(HeaderMenu).Namespace + ".menu.funcmenuicon.biaozhunjian.png"))
					},
					new MenuItemModel() {
						menuType=MenuType.Func,
						Name="外购件模型",
						Param="OpenModuleprodlib:",
						Icon = new Bitmap(typeof(HeaderMenu).Assembly.GetManifestResourceStream(typeof(HeaderMenu).Namespace + ".menu.funcmenuicon.moxing.png"))
					},
					new MenuItemModel() {
						menuType=MenuType.Separator
					},
					new MenuItemModel() {
						menuType=MenuType.Func,
						Name="迈迪工具集",
						Param="OpenModulemore:",
						Icon = new Bitmap(typeof(HeaderMenu).Assembly.GetManifestResourceStream(typeof(HeaderMenu).Namespace + ".menu.funcmenuicon.sheji.png"))
					}
				}
			},
			{ 
				"PDM",
				new List<MenuItemModel>() {
					new MenuItemModel() {
						menuType=MenuType.Func,
						Name="三维图纸",
						Param="OpenModuledrawing:",
						Icon = new Bitmap(typeof(HeaderMenu).Assembly.GetManifestResourceStream(typeof(HeaderMenu).Namespace + ".menu.funcmenuicon.tuzhi.png"))
					},
					new MenuItemModel() {
						menuType=MenuType.Func,
						Name="零件库",
						Param="OpenModulepart:",
						Icon = new Bitmap(typeof(HeaderMenu).Assembly.GetManifestResourceStream(typeof(HeaderMenu).Namespace + ".menu.funcmenuicon.qibiaojian.png"))
					},
					new MenuItemModel() {
						menuType=MenuType.Func,
						Name="工作资料",
						Param="OpenModuledocument:",
						Icon = new Bitmap(typeof(HeaderMenu).Assembly.GetManifestResourceStream(typeof(HeaderMenu).Namespace + ".menu.funcmenuicon.dangan.png"))
					}
				}
			},
			{ 
				"WorkRes",
				new List<MenuItemModel>() {
					new MenuItemModel() {
						menuType=MenuType.Func,
						Name="企业资源",
						Param="OpenModulecompres:",
						Icon = new Bitmap(typeof(HeaderMenu).Assembly.GetManifestResourceStream(typeof(HeaderMenu).Namespace + ".menu.funcmenuicon.ziyuanku.png"))
					},
					new MenuItemModel() {
						menuType=MenuType.Func,
						Name="产品收藏",
						Param="OpenModuleprodres:",
						Icon = new Bitmap(typeof(HeaderMenu).Assembly.GetManifestResourceStream(typeof(HeaderMenu).Namespace + ".menu.funcmenuicon.xingxing.png"))
					}
				}
			}
		};
		private MenuEx menuEx = new MenuEx() { MenuItemWidth = 113 };
		private JsMelretra jsMelretra = new JsMelretra() { Owner = Config.frmChat };
		private BaseObject baseObject = new BaseObject(Config.frmChat);
		public FuncMenu(string funcName) {
			this.FuncName = funcName;
			LoadMenu();
		}
		/// <summary>
		/// 加载菜单
		/// </summary>
		public void LoadMenu() {
			// Once the strip exists, later calls return at once, so the items are never added
			// twice.
			if(this.contextMenu != null) return;
			// An unknown group name leaves contextMenu null, so callers must check it before
			// showing the menu.
			if(!this.FuncsDic.ContainsKey(this.FuncName)) return;
			this.contextMenu = menuEx.NewContextMenu();
			// Removing the handler before adding it keeps exactly one subscription on this strip.
			this.contextMenu.Closing -= ContextMenu_Closing;
			this.contextMenu.Closing += ContextMenu_Closing;
			// Invoke runs the filling synchronously on the thread that owns Config.frmChat, so the
			// items are created on that UI thread even if the constructor is called from another
			// thread.
			Config.frmChat.Invoke(new Action(() => {
				List<MenuItemModel> menuModel = this.FuncsDic[this.FuncName];
				this.AddMenu_One(this.contextMenu, menuModel);
				// The same remove-then-add pattern keeps the click handler on menuEx registered
				// only once.
				menuEx.DropDownItemClickEvent -= MenuEx_DropDownItemClickEvent;
				menuEx.DropDownItemClickEvent += MenuEx_DropDownItemClickEvent;
			}));
		}

		/// <summary>
		/// 加载菜单1级
		/// </summary>
		/// <param name="contextMenu"></param>
		private void AddMenu_One(ContextMenuStrip contextMenu, List<MenuItemModel> menuModelList) {
			// Login info is fetched once per build and only for the PDM group, the only group that
			// needs it.
			var LoginInfo = this.FuncName == "PDM" ? Utility.GetLoginInfo() : null;
			foreach(var item in menuModelList) {
				if(item.Param != null && this.FuncName == "PDM") {
					if(item.Param.Equals("OpenModuledocument:")) {
						// A null or empty CompID, or one that parses to zero or less, shows "云盘".
						// For example, "0" or "-3" gives "云盘", while "42" gives "工作资料". A
						// non-numeric CompID makes Convert.ToInt64 throw.
						item.Name = string.IsNullOrEmpty(LoginInfo?.CompID) || Convert.ToInt64(LoginInfo?.CompID ?? "0") <= 0 ? "云盘" : "工作资料";
					}
				}
				// The model itself is passed along with the separator flag, so the click handler
				// can recover it later.
				var menuChild1 = menuEx.AddMenu(contextMenu, item.Name, item.Icon, item.menuType == MenuType.Separator ? true : false, item);
				if(item.Child != null && item.Child.Count > 0) {
					// The cast relies on AddMenu returning a ToolStripMenuItem for entries that
					// have children.
					this.AddMenu_Two((ToolStripMenuItem)menuChild1, item.Child);
				}
			}
		}
		/// <summary>
		/// 加载菜单2级
		/// </summary>
		/// <param name="menu"></param>
		private void AddMenu_Two(ToolStripMenuItem menu, List<MenuItemModel> childList) {
			foreach(var child in childList) {
				// Recursion handles nesting to any depth, and only items below the first level
				// receive a tooltip.
				var menuChild2 = menuEx.AddMenu(menu, child.Name, child.Icon, child.menuType == MenuType.Separator ? true : false, child, child.ToolTip);
				if(child.Child != null && child.Child.Count > 0) {
					this.AddMenu_Two((ToolStripMenuItem)menuChild2, child.Child);
				}
			}
		}

		/// <summary>
		/// 点击菜单项
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenuEx_DropDownItemClickEvent(object sender, EventArgs e) {
			// Senders that are not ToolStripMenuItem, or items without a MenuItemModel tag, are
			// ignored.
			ToolStripMenuItem item = sender is ToolStripMenuItem ? (ToolStripMenuItem)sender : null;
			if(item != null && item.Tag is MenuItemModel) {
				MenuItemModel menu = item.Tag as MenuItemModel;
				// Only Func entries act, so clicking a separator or an item of another type does
				// nothing.
				switch(menu.menuType) {
					case MenuType.Func:
						MelretraCommon.FuncJump(menu.Param);
						break;
				}
			}
		}

		private void ContextMenu_Closing(object sender, ToolStripDropDownClosingEventArgs e) {
		}

		/// <summary>
		/// 绑定菜单关闭事件
		/// </summary>
		/// <param name="from"></param>
		public void BindMenuCloseEvent(Form from) {
			MenuEx.BindMenuCloseEvent(from);
		}
	}
}

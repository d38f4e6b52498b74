/*
 * Builds the main window's sidebar. GetMenuList defines the entries: a top-level entry is one
 * whose ParentCode equals its Code, and its children share that ParentCode. Create adds one
 * ButtonEx per top-level entry and stores the entry's group in the button's Tag. Hovering a button
 * highlights it and, for groups with more than one entry, shows a single shared FrmMenu popup.
 * Pressing a button opens it through FrmMain.OpenMenu by its Code.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using Cyotek.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using JalriMex.UI.Properties;
using JalriMex.Model;

namespace JalriMex.UI
{
    public class MenuController
    {

        /// <summary>
        /// Each call returns a new list. Only the FrmLabelManager group has children, so its group
        /// has three entries (itself plus two) and every other group has one.
        /// </summary>
        public static List<MenuEntity> GetMenuList()
        {
            var menus = new List<MenuEntity> {
                new MenuEntity { Name = "商品模板", Title = "模板管理", Sort = 10, ParentCode = nameof(FrmLabelManager), Code = nameof(FrmLabelManager), Image = Resources.nu_template },
                new MenuEntity { Name = "资源管理", Sort = 20, ParentCode = nameof(FrmLabelManager), Code = nameof(FrmPopResources) },
                new MenuEntity { Name = "模板中心", Sort = 30, ParentCode = nameof(FrmLabelManager), Code = nameof(FrmPopLabelManager) },

                new MenuEntity { Name = "", Title = "商品管理", Sort = 10, ParentCode = nameof(NavbarController.FrmPopManager1), Code = nameof(NavbarController.FrmPopManager1), Image = Resources.nu_items },

                new MenuEntity { Name = "", Title = "海报输出", Sort = 10, ParentCode = nameof(NavbarController.FrmPopManager2), Code = nameof(NavbarController.FrmPopManager2), Image = Resources.nu_resource },

                new MenuEntity { Name = "", Title = "系统设置", Sort = 10, ParentCode = nameof(FrmSettingExtension), Code = nameof(FrmSettingExtension), Image = Resources.nu_setting },

                new MenuEntity { Name = "模板主题管理", Title = "平台管理", Sort = 10, ParentCode = nameof(FrmThemeManager), Code = nameof(FrmThemeManager), Image = Resources.nu_platform },
            };
            return menus;
        }

        public static void Create(FrmMain _this, Control menu)
        {
            var menus = GetMenuList();
            // Every top-level entry has Sort 10, and LINQ OrderBy is stable, so buttons keep their
            // declaration order.
            var menulist = menus.Where(t => t.ParentCode == t.Code).OrderBy(t => t.Sort).ToList();
            // Only account type 99 sees the theme-manager button.
            if(LoginInfo_POP.accType != 99)
            {
                menulist = menulist.Where(t => t.Code != nameof(FrmThemeManager)).ToList();
            }
            // Captured by every button's handlers, so there is at most one live popup, and it is
            // reused across buttons.
            FrmMenu frm = null;
            foreach (var item in menulist)
            {
                // Tag holds every entry whose ParentCode is this Code, including the entry itself,
                // and TabIndex takes the Sort value.
                var menuItem = new ButtonEx()
                {
                    Name = item.Code,
                    Font = new Font(Global.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.White,
                    Margin = new Padding(0, 0, 0, 10),
                    Image = item.Image,
                    TextImageRelation = TextImageRelation.ImageBeforeText,
                    TabIndex = item.Sort,
                    Padding = new Padding(5, 0, 0, 0),
                    Height = 44,
                    Width = menu.Width,
                    BackColor = Global.ColorDefault,
                    Text = " " + item.Title,
                    Tag = menus.Where(t => t.ParentCode == item.Code).ToList(),
                };
                menu.Controls.Add(menuItem);
                // The highlighted button is found by its colour rather than tracked, so leaving
                // any button clears whichever one is highlighted.
                menuItem.MouseLeave += (sender, e) =>
                {
                    var bt = menu.Controls.Find<ButtonEx>(false).FirstOrDefault(t => t.BackColor == Global.ColorSelect);
                    if (bt != null)
                    {
                        bt.BackColor = Global.ColorDefault;
                    }
                };
                menuItem.MouseMove += (sender, e) =>
                {
                    // Clears the previous highlight before marking the hovered button, so only one
                    // button is highlighted at a time.
                    if (sender is ButtonEx control)
                    {
                        var bt = menu.Controls.Find<ButtonEx>(false).FirstOrDefault(t => t.BackColor == Global.ColorSelect);
                        if (bt != null)
                        {
                            bt.BackColor = Global.ColorDefault;
                        }
                        control.BackColor = Global.ColorSelect;

                        // Only a group with more than one entry shows the popup; with the current
                        // list that is only FrmLabelManager.
                        if(control.Tag is List<MenuEntity> submenu && submenu.Count > 1)
                        {
                            if(submenu.Count == 1 && submenu[0].Name == "")
                            {
                                if (frm != null && !frm.IsDisposed)
                                {
                                    frm.Close();
                                    frm = null;
                                }
                                return;
                            }
                            // 弹出子菜单
                            if (frm == null || frm.IsDisposed )
                            {
                                // The popup is resolved from the container only when none exists
                                // or the last one was disposed.
                                frm = AutoFac.Resolve<FrmMenu>();
                            }
                            frm.Tag = _this;
                            frm.List = submenu;
                            frm.StartPosition = FormStartPosition.Manual;
                            frm.Left = 0;
                            frm.Top = control.Top;
                            // The popup is embedded in the main form's main panel at left 0, level
                            // with the hovered button. TopLevel must be false before Parent is
                            // set, because WinForms refuses to add a top-level form as a child
                            // control.
                            _this.IsMdiContainer = true;
                            frm.MdiParent = _this;
                            frm.TopLevel = false;
                            frm.Parent = _this.main;
                            frm.Dock = DockStyle.None;
                            frm.BringToFront();
                            frm.Show();
                        }
                        else
                        {
                            // Hovering a single-entry button closes any open popup.
                            if(frm != null && !frm.IsDisposed)
                            {
                                frm.Close();
                                frm = null;
                            }
                        }
                    }
                };
                menuItem.MouseDown += (sender, e) =>
                {
                    // Every button made here has a list Tag, so any mouse button pressed on it
                    // opens the page named by its Code.
                    if (sender is ButtonEx control && control.Tag is List<MenuEntity>)
                    {
                        _this.OpenMenu(control.Name);
                    }
                };

            }
        }

    }
}

/*
 * Builds a maximized MDI container form whose main menu comes from a JSON array returned by
 * BLLBarCode.GetImportMenus. Each top-level object's "text" becomes a menu, its "childs" become
 * MenuImport items built from "text", "value" and this form, and their own "childs" add one more
 * level; deeper levels are ignored. An exit item is always added, and any error during building is
 * shown in a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace BarCode
{
    public class FrmImport : Form
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImport));
            this.SuspendLayout();
            // 
            // FrmImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "FrmImport";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "导入";
            this.WindowState = FormWindowState.Maximized;
            this.ResumeLayout(false);

        }

        public FrmImport()
        {
            InitializeComponent();
            BindMenu();
        }

       private void BindMenu()
        {
            try
           {
                var bll = new BLLBarCode();
                var menus = bll.GetImportMenus();
                var jMenus = JArray.Parse(menus);
                List<MenuItem> mainMenus = new List<MenuItem>();
                foreach (JObject parent in jMenus)
                {
                    var mItem = new MenuItem();
                    mItem.Text = parent.Value<string>("text");
                    // The "as JArray" cast yields null when "childs" is missing or not an array,
                    // so such entries stay without submenus.
                    var jchilds = parent["childs"] as JArray;
                    if (jchilds != null)
                    {
                        foreach (JObject child in jchilds)
                        {
                            var mSubItem = new MenuImport(child.Value<string>("text"), child.Value<string>("value"),this);
                            var jgchilds = child["childs"] as JArray;
                            if (jgchilds != null)
                            {
                                foreach (JObject gchild in jgchilds)
                                {
                                    mSubItem.MenuItems.Add(new MenuImport(gchild.Value<string>("text"), gchild.Value<string>("value"), this));
                                }
                            }
                            mItem.MenuItems.Add(mSubItem);
                        }
                    }
                    mainMenus.Add(mItem);
                }


               // The exit item joins the first top-level menu, or becomes the only top-level item
               // when the JSON array is empty.
               if(mainMenus.Count>0)
               {
                    mainMenus[0].MenuItems.Add(new MenuItem("退出导入",(s,e)=>
                    {
                       this.Close();   
                    }));
               }
               else
               {
                    mainMenus.Add(new MenuItem("退出导入", (s, e) =>
                    {
                        this.Close();
                    }));
               }

                this.Menu = new MainMenu(mainMenus.ToArray());

            }
            catch (Exception ex)
            {
                // Because Menu is assigned last, a parse or cast failure leaves the form with no
                // menu at all.
                MessageBox.Show(ex.Message);
            }
        }
    }
}

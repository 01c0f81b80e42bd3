using System;
using System.Data;
using System.Windows.Forms;

using XFrame;
using XFrame.Data;
using XFrame.Util;
using XFrame.Win.Forms;
using XFrame.Win.Util;
using System.Diagnostics;
using BarCode.Util;
using XFrame.Win;

namespace BarCode
{
    public partial class PrintMenu : FrmMain
    {

        string _token;
        string _billId;
        string _billType;
        bool _canRun = false;


        /// <summary>
        /// True only after the login dialog returns OK or the token check returns nonzero.
        /// </summary>
        public bool CanRun { get { return _canRun; } }

        protected static string IsOpenBillPlatform
        {
            get { return AppUtil.GetSystemUerParamenters("isopenbillplatform"); }
        }

        public PrintMenu()
        {
            FrmLogin login = new FrmLogin();
            if (login.ShowDialog() == DialogResult.OK)
            {
                _canRun = true;
            }
            InitializeComponent();

            InitializeChainBind();
        }

        /// <summary>
        /// Every early return leaves _canRun false and skips InitializeComponent and
        /// InitializeChainBind. Callers must check CanRun before showing the form.
        /// </summary>
        public PrintMenu(string token, string chainid)
        {
            _token = token.Trim();
            if (!string.IsNullOrEmpty(_token) && !string.IsNullOrEmpty(chainid))
            {
                // A chainid whose ToInt value is 0 is taken to be encrypted and is decrypted
                // before the token check. A plain numeric id is passed through as is.
                if (_c.ToInt(chainid) == 0)
                {
                    chainid = Coder.Decrypt(chainid.Trim());
                }
                BLLBarCode bll = new BLLBarCode();
                int result = bll.CheckUserByToken(_token, chainid.Trim());
                if (result != 0)
                {
                    _canRun = true;
                }
                else
                {
                    MessageBox.Show("登录失败，请重试？");
                    this.Close();
                    return;
                }
            }
            else
            {
                MessageBox.Show("启动失败！");
                return;
            }
            InitializeComponent();
            InitializeChainBind();
        }

        public PrintMenu(string token, string rentid, String chainid)
        {
            _token = token.Trim();
            if (string.IsNullOrEmpty(_token) || string.IsNullOrEmpty(rentid) || string.IsNullOrEmpty(chainid))
            {
                MessageBox.Show("启动失败！");
                return;
            }
            else
            {
                // Only chainid is tested, but when it is encrypted, rentid is decrypted along with
                // it. Both are expected to arrive in the same form.
                if (_c.ToInt(chainid) == 0)
                {
                    chainid = Coder.Decrypt(chainid.Trim());
                    rentid = Coder.Decrypt(rentid.Trim());
                }
                BLLBarCode bll = new BLLBarCode();
                int result = bll.CheckUserByToken(_token, rentid, chainid);
                if (result != 0)
                {
                    _canRun = true;
                }
                else
                {
                    MessageBox.Show("登录失败，请重试？");
                    this.Close();
                    return;
                }
                InitializeComponent();
                InitializeChainBind();
            }
        }

        /// <summary>
        /// 指定录入界面
        /// </summary>
        /// <param name="token"></param>
        /// <param name="mid"></param>
        /// <param name="billType"></param>
        /// <param name="chainId"></param>
        public PrintMenu(String token, String mid, String billType, string chainId)
        {
            _token = token;
            _billId = mid;
            _billType = billType;
            // If token, mid or billType is empty, no check runs. The form still builds, with
            // CanRun false. Unlike the other constructors, the token is not trimmed and chainId is
            // not decrypted.
            if (!string.IsNullOrEmpty(_token) && !String.IsNullOrEmpty(_billId) && !String.IsNullOrEmpty(_billType))
            {
                BLLBarCode bll = new BLLBarCode();
                int result = bll.CheckUserByToken(_token, chainId);
                if (result != 0)
                {
                    _canRun = true;
                }
                else
                {
                    MessageBox.Show("登录失败，请重试？");
                    this.Close();
                    return;
                }
            }
            InitializeComponent();
            InitializeChainBind();

        }


        protected override bool CheckPermission(SysMenu menu)
        {
            if (!string.IsNullOrWhiteSpace(menu.Parameter))
            {
                switch (menu.Parameter.ToString())
                {
                    // PST needs both the isopenbillplatform parameter equal to 1 and the base
                    // permission.
                    case "PST":
                        if (_c.ToInt(IsOpenBillPlatform) == 1)
                            return base.CheckPermission(menu);
                        return false;
                    // ET skips the base check. It is shown only when isTaxControl is missing or 0.
                    case "ET":
                        int isTaxControlShow = _c.ToInt(System.Configuration.ConfigurationManager.AppSettings["isTaxControl"] ?? "0");
                        return isTaxControlShow == 0;
                }
            }
            // Empty parameters and any other codes fall back to the base permission check.
            return base.CheckPermission(menu);
        }

        private void InitializeChainBind()
        {
            ToolStripMenuItem tsCompany = new ToolStripMenuItem();
            tsCompany.Text = "切换公司";
            tsCompany.Name = "tsCompany";
            tsCompany.Click += new EventHandler(tsCompany_Click);
            // The company entry goes just before the last top-level item. With an empty menu strip
            // it is not added.
            if (MainMenuStrip.Items.Count > 0)
                MainMenuStrip.Items.Insert(MainMenuStrip.Items.Count - 1, tsCompany);
            int importData = _c.ToInt(System.Configuration.ConfigurationManager.AppSettings["BarCode.Importer"]);
            if (importData == 1)
            {
                ToolStripMenuItem tsImport = new ToolStripMenuItem();
                tsImport.Text = "资料导入";
                tsImport.Name = "tsImport";
                tsImport.Click += delegate (object s, EventArgs e)
                {
                    FrmImport frmImport = new FrmImport();
                    frmImport.Show();
                };
                ToolStripMenuItem TitleItem = MainMenuStrip.Items[0] as ToolStripMenuItem;
                TitleItem.DropDown.Items.Add(tsImport);
            }

            ToolStripMenuItem tsTitle = new ToolStripMenuItem();
            tsTitle.Text = "本机标识";
            tsTitle.Name = "tsTitle";
            tsTitle.Click += delegate (object s, EventArgs e)
            {
                ClientInfo ci = new ClientInfo();
                MessageBox.Show("UUID: " + ci.GenerateMachineId() + "\nMAC: " + ci.GetMacAddress());
            };
            ToolStripMenuItem TitleItem1 = MainMenuStrip.Items[0] as ToolStripMenuItem;
            TitleItem1.DropDown.Items.Add(tsTitle);

            //重新登录
            ToolStripMenuItem tsLogin = new ToolStripMenuItem();
            tsLogin.Text = "重新登录";
            tsLogin.Name = "tsLogin";
            tsLogin.Click += delegate (object s, EventArgs e)
            {
                // The new instance is started before this one exits. No command-line arguments are
                // passed on.
                Process.Start(Application.ExecutablePath);
                Application.Exit();
            };
            TitleItem1.DropDown.Items.Add(tsLogin);


            ToolStripMenuItem tsConfig = new ToolStripMenuItem();
            tsConfig.Text = "设置";
            tsConfig.Name = "tsConfig";
            tsConfig.Click += delegate (object s, EventArgs e)
            {
                FrmConfig frmConfig = new FrmConfig();
                frmConfig.ShowDialog();
            };
            // The settings entry goes under the last top-level item. tsCompany was inserted before
            // that item, so this is still the item that was last before.
            ToolStripMenuItem TitleItem2 = MainMenuStrip.Items[MainMenuStrip.Items.Count - 1] as ToolStripMenuItem;
            TitleItem2.DropDown.Items.Add(tsConfig);
            // Chain data is bound before InitializeMenu so that CurrentChainId is already set when
            // the menu is built.
            BindChainData();
            this.InitializeMenu();
        }

        private void BindChainData()
        {
            // The old source is cleared so that rebinding after a company switch replaces the
            // list.
            this.ddlChain.DataSource = null;
            DataTable dtChain = new BLLBarCode().GetBindsChainInFo(AppUtil.CurrentUserCode);
            if (dtChain == null || dtChain.Rows.Count == 0)
            {
                // With no bound chains, the current chain is reset to 0 and the combo is never
                // added to the panel.
                AppUtil.CurrentChainId = 0;
            }
            else
            {
                DataView dvChain = dtChain.DefaultView;
                // 立即绑定：窗体创建时才绑定会选中第一行，当前连锁随之被切换
                this.ddlChain.BindingContext = this.BindingContext;
                this.ddlChain.DataSource = dvChain.Table;
                this.ddlChain.DisplayMember = "chainname";
                this.ddlChain.ValueMember = "chainid";
                this.ddlChain.FlatStyle = FlatStyle.Popup;
                // An existing positive chain id is kept. The first row is used only when none is
                // set yet.
                if (AppUtil.CurrentChainId <= 0)
                {
                    AppUtil.CurrentChainId = _c.ToInt(dtChain.Rows[0]["chainid"]);
                }
                // The user id always comes from the first row, whichever chain is selected.
                AppUtil.CurrentUserId = _c.ToInt(dtChain.Rows[0]["userid"]);
                this.pnlMainTop.Controls.Add(ddlChain);
            }
        }

        void tsCompany_Click(object sender, EventArgs e)
        {
            Forms.frmCompanys frmCompanys = new Forms.frmCompanys();
            if (frmCompanys.ShowDialog() == DialogResult.OK)
            {
                if (frmCompanys.SelectXid <= 0)
                {
                    MessageBox.Show("请选择公司");
                    return;
                }
                BLLBarCode bll = new BLLBarCode();
                Xparts.QPYun.Contract.Data.ResponsePacket response = bll.GetLoginedCompanyInfoWithToken(frmCompanys.SelectXid);
                if (response.State != 1)
                {
                    MessageBox.Show(response.Message);
                    return;
                }
                // Rent id and SOA URL are stored before the chain list is rebound below.
                AppUtil.CurrentRentId = _c.ToInt(response.GetResultItemValue("rentid"));
                AppUtil.SaveConfig("BarCode.SOA.URL", _c.IfNull(response.GetResultItemValue("soa_url")));
                // Open child windows belong to the old company, so they are closed before
                // switching.
                foreach (Form iif in this.MdiChildren)
                {
                    iif.Close();
                }
                BindChainData();
                // BindChainData keeps any positive CurrentChainId. The chosen company's chain must
                // therefore be assigned after rebinding, or the previous company's chain would
                // stay current.
                AppUtil.CurrentChainId = _c.ToInt(response.GetResultItemValue("chainid"));
                ddlChain.SelectedValue = AppUtil.CurrentChainId;
                this.InitializeMenu();
            }
        }

        private void ShowBill(string title, string code, string billMid = "")
        {
            Form frm = null;
            // KC and XX share one form. The other codes mark their form online only when the menu
            // was opened with a token, a bill id and a bill type.
            switch (code.ToUpper())
            {
                case "KC":
                case "XX":
                    frm = new frmKCBarCodeBill() { BillType = new BillType() { Title = title, Code = code, Mid = billMid } };
                    break;
                case "ST":
                    frm = new frmBarCodeByST() { CurrentBillType = new BillType() { Title = title, Code = code, Mid = billMid } };
                    if (!String.IsNullOrEmpty(_token) && !String.IsNullOrEmpty(_billId) && !String.IsNullOrEmpty(_billType))
                    {
                        ((frmBarCodeByST)frm).IsOnline = true;
                    }
                    break;
                case "TP":
                    frm = new frmBarCodeByTP() { CurrentBillType = new BillType() { Title = title, Code = code, Mid = billMid } };
                    if (!String.IsNullOrEmpty(_token) && !String.IsNullOrEmpty(_billId) && !String.IsNullOrEmpty(_billType))
                    {
                        ((frmBarCodeByTP)frm).IsOnline = true;
                    }
                    break;
                default:
                    frm = new frmBarCodeByBill() { CurrentBillType = new BillType() { Title = title, Code = code, Mid = billMid } };
                    if (!String.IsNullOrEmpty(_token) && !String.IsNullOrEmpty(_billId) && !String.IsNullOrEmpty(_billType))
                    {
                        ((frmBarCodeByBill)frm).IsOnline = true;
                    }
                    break;
            }
            // Modal, so the menu waits until the bill form closes.
            frm.ShowDialog();
        }

        private void PrintMenu_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;

            //切换默认显示
            IOUtil.SetValue(this.ddlChain, AppUtil.CurrentChainId);
            this.Text = ddlChain.Text;

            //如果在线则指定界面
            if (!String.IsNullOrEmpty(_token) && !String.IsNullOrEmpty(_billId) && !String.IsNullOrEmpty(_billType))
            {
                // An unrecognised bill type opens nothing.
                switch (_billType)
                {
                    case "PP":
                        ShowBill("采购入库单", "PP", _billId);
                        break;
                    case "ST":
                        ShowBill("销售退货单", "ST", _billId);
                        break;
                    case "TP":
                        ShowBill("退货待处理", "TP", _billId);
                        break;
                    case "SK":
                        ShowBill("盘点调整单", "SK", _billId);
                        break;
                    case "SE":
                        ShowBill("盘点清单", "SE", _billId);
                        break;
                    case "OI":
                        ShowBill("其它入库单", "OI", _billId);
                        break;
                    case "KC":
                        ShowBill("补打条码", "KC", _billId);
                        break;
                    case "XX":
                        ShowBill("制作货架标签", "XX", _billId);
                        break;
                    case "MP":
                        ShowBill("任务码牌", "MP", _billId);
                        break;
                    case "OO":
                        ShowBill("其他出库单", "OO", _billId);
                        break;
                    case "SS":
                        ShowBill("销售单", "SS", _billId);
                        break;
                    case "ET":
                        ShowBill("税控", "ET", _billId);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                //如果打开成功，则判断是否提示去同步样式 
                int uploadV = _c.ToInt(System.Configuration.ConfigurationManager.AppSettings["IsUpload"]);
                if (uploadV == 1)
                {
                    //这里判断下服务器改变状态 1-代表服务器修改 需要启用 0 客户端修改需要上传 2 正常
                    BLLBarCode bLLBarCode = new BLLBarCode();
                    int u = bLLBarCode.BarCodeStyleUpState();
                    JLogger.Current.Info("判断是否同步客户端样式:" + u);
                    // Only state 1 opens the sync dialog. States 0 and 2 do nothing here.
                    if (u == 1)
                    {
                        Styles.FrmStyleSync frm = new Styles.FrmStyleSync();
                        frm.ShowDialog(this);
                    }
                }
            }
        }

        private void ddlChain_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (Form iif in this.MdiChildren)
            {
                iif.Close();
            }
            // Child windows are closed even when the new selection is not a positive id. In that
            // case the current chain and menu stay unchanged.
            if (_c.ToInt(ddlChain.SelectedValue) > 0)
            {
                AppUtil.CurrentChainId = _c.ToInt(ddlChain.SelectedValue);
                this.Text = ddlChain.Text;
                this.InitializeMenu();
            }
        }
    }
}

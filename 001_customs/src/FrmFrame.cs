/*
 * Runs the main window: a tab control whose first page (TabMain) shows one module panel at a time,
 * picked by the toolbar buttons, and which gains extra tabs for forms opened through BaseOp. On
 * load it reads INI settings for the title and background, applies role-based button visibility,
 * and assigns its own methods to the static delegates on BaseOp (Addtab, Removetab, SelectTab,
 * ButtonItem_Click, ButtonItem_Open) and MyProgress. Other modules therefore open, close and
 * select tabs and drive the status-bar progress bar through this form. Forms opened by tag are
 * created by reflection, kept as owned forms, and brought forward instead of reopened;
 * ButtonItem_Click also checks the role table first. On application exit it logs out and deletes a
 * folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using customs.Archive;
using customs.customsmanage;
using customs.feeManage;
using customs.setsystem;
using Customs.Public;
using customs_bll;
using FastReport.Utils;
using GlobaVariable;
using MyControls;
using VicErp.Forms;
using VicErp.Resource;



namespace customs
{
    public class FrmFrame : _360Form
    {
        /// <summary>
        /// Container for non-control components such as SysMenu; it is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Tab strip whose first page is TabMain. Addtab appends pages and Removetab never removes
        /// index 0, so while only these methods change pages, TabMain stays first.
        /// </summary>
        private QQTabControl MyTabList;
        /// <summary>
        /// Reused page: each toolbar click replaces its caption and its single docked panel.
        /// </summary>
        private TabPage TabMain;
        private ContextMenuStrip SysMenu;
        private ToolStripMenuItem Menu_ModifyPwd;
        private ToolStripMenuItem Menu_SysHelp;
        private MyFlatButton Btn_MyMail;
        private MyFlatButton Btn_Lock;
        private MyFlatButton Btn_ModifyPwd;
        private MyFlatButton Btn_Logout;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem 信息反馈ToolStripMenuItem;
        private MyControls.ProgressBar Progress;
        private MyColorPanel SysStatus;
        private MyLabel BtnLinkeMe;
        private MyLabel Lbl_Connect;
        private PictureBox pictureBox4;
        private MyLabel Lbl_User;
        private PictureBox pictureBox3;
        private MyLabel Lbl_Company;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private FlowLayoutPanel SoftTitle;
        private PictureBox Pic_logo;
        private Panel ColNamePanel;
        private MyControls.MyLine MyLine;
        private ArtTextLabel Lbl_Kh;
        private ArtTextLabel Lbl_name;
        private MyVline myVline3;
        private MyVline myVline1;
        private MyVline myVline2;
        /// <summary>
        /// Flows right to left, so Btn_Exit, added first in InitializeComponent, sits at the far
        /// right. SetRole hands this panel to the role code that decides button visibility.
        /// </summary>
        private FlowLayoutPanel MainToolBar;
        private MyFlatButton Btn_Exit;
        private MyFlatButton Btn_Others;
        private MyFlatButton Btn_File;
        private MyFlatButton Btn_System;
        private MyFlatButton Btn_Data;
        private MyFlatButton Btn_Fee;
        private MyFlatButton Btn_Cs;
        private MyFlatButton Btn_Truck;
        private MyFlatButton Btn_Customs;
        private MyFlatButton Btn_Work;
        private MyFlatButton Btn_Emp;

        /// <summary>
        /// Only builds the controls; runtime setup waits for FrmFrame_Load.
        /// </summary>
        public FrmFrame()
        {
            
            InitializeComponent();
        }
        #region 事件

        /// <summary>
        /// 导航主菜单按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Clicked(object sender, EventArgs e)
        {

            // Sender must be a MyFlatButton with a non-null Tag, and the Tag text is both the new
            // tab caption and the switch key. Example: Btn_Fee carries "财务", so TabMain is
            // retitled 财务 and gets a new UserFee.
            MyFlatButton arg_btn = sender as MyFlatButton;
            string tag = arg_btn.Tag.ToString();


            TabMain.Text = tag;
            // Clearing first keeps only one module panel on the page, and a new panel instance is
            // built on every click.
            TabMain.Controls.Clear();

            // A tag matching no case leaves TabMain renamed but empty.
            switch (tag)
            {
                case "工作":
                    UserMyWork user_frm = new UserMyWork();
                    user_frm.Dock = DockStyle.Fill;
                    TabMain.Controls.Add(user_frm);
                    break;
                case "报关":
                    UserCustoms user_frm1 = new UserCustoms();
                    user_frm1.Dock = DockStyle.Fill;
                    TabMain.Controls.Add(user_frm1);
                    break;
                case "集卡":
                    UserTruck user_frm2 = new UserTruck();
                    user_frm2.Dock = DockStyle.Fill;
                    TabMain.Controls.Add(user_frm2);
                    break;
                case "资源":
                    UserOthers user_frm3 = new UserOthers();
                    user_frm3.Dock = DockStyle.Fill;
                    TabMain.Controls.Add(user_frm3);
                    break;
                case "财务":
                    UserFee user_frm4 = new UserFee();
                    user_frm4.Dock = DockStyle.Fill;
                    TabMain.Controls.Add(user_frm4);
                    break;
                case "商品":
                    UserCs user_frm5 = new UserCs();
                    user_frm5.Dock = DockStyle.Fill;
                    TabMain.Controls.Add(user_frm5);
                    break;
                case "人事":
                    UserEmp user_frm6 = new UserEmp();
                    user_frm6.Dock = DockStyle.Fill;
                    TabMain.Controls.Add(user_frm6);
                    break;
                case "基础资料":
                    UserBaseData user_frm7 = new UserBaseData();
                    user_frm7.Dock = DockStyle.Fill;
                    TabMain.Controls.Add(user_frm7);
                    break;
                case "系统":
                    UserSystem user_frm8 = new UserSystem();
                    user_frm8.Dock = DockStyle.Fill;
                    TabMain.Controls.Add(user_frm8);
                    break;
                case "归档":
                    UserFileManage user_frm9 = new UserFileManage();
                    user_frm9.Dock = DockStyle.Fill;
                    TabMain.Controls.Add(user_frm9);
                    break;
            }

            // Brings TabMain to the front even if another tab was selected when the button was
            // clicked.
            MyTabList.SelectedTab = TabMain;
        }


			/// <summary>
			/// 控制显示的主菜单按钮权限丢到.dll里了
			/// </summary>
        private void SetRole()
        {

            // ItemRole receives the whole toolbar. Work and Exit are set visible afterwards, so
            // they stay shown whatever ItemRole decided; this order matters.
            Customs.Public.SetItemRole.ItemRole(MainToolBar);

            Btn_Work.Visible = true;
            Btn_Exit.Visible = true;
        }

       

	    /// <summary>
	    /// 主窗口加载
	    /// </summary>
	    private void FrmFrame_Load(object sender, EventArgs e)
        {
            // Hidden before SetRole runs, so its final state depends on what ItemRole does with
            // it.
            Btn_Others.Visible = false;

        // Sets the title, title label and background from the INI file before the window is
        // maximized.
        ShowCompany();

            CallService cs = new CallService();
            SetRole();
            // The logo is loaded from Var.LogoUrl only when this FileExists check succeeds;
            // otherwise the image from resources stays.
            if (cs.FileExists("\\EPortWeb", "\\small2.bmp"))
            {
                Pic_logo.ImageLocation = GlobaVariable.Var.LogoUrl;
            }

						this.WindowState = FormWindowState.Maximized;
						BaseOp.ReadIniData(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(4610), fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(17818), "");



            //绑定tab的事件
            BaseOp.Addtab = new BaseOp.AddButton(Addtab);
          
            //去掉tab的事件
            BaseOp.Removetab = new BaseOp.RemoveButton(Removetab);
            //选择一个tab
            BaseOp.SelectTab = new BaseOp.SelectButton(SelectTab);
            //绑定菜单按钮事件
            BaseOp.ButtonItem_Click = new BaseOp.deleButtonItem_Click(ButtonItem_Click);
            //绑定菜单打开和从历史列表打开的事件
            BaseOp.ButtonItem_Open = new BaseOp.deleButtonItem_Click(ButtonItem_Open);

            

        //载入第1个页面
			  UserMyWork user_first = new UserMyWork();
            // The first page is built here directly rather than through Btn_Clicked. TabMain
            // already carries the caption "工作" from InitializeComponent, which
            // MyTabList_SelectedIndexChanged tests for.
            user_first.Dock = DockStyle.Fill;
            TabMain.Controls.Add(user_first);
        
        //注册程序退出前的处理
            Application.ApplicationExit += new EventHandler(Application_Exit);
			//设定系统状态栏上的信息，公司名称和操作员名称
		Lbl_Company.Text = GlobaVariable.Var.Fullname;
		// Status bar shows the global full name and user name; the connection label gets a fixed
		// string.
		Lbl_User.Text = GlobaVariable.Var.Username;
		Lbl_Connect.Text = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(17834);
            
            // From here on, calls to MyProgress.MyShowProgress and MyProgress.MyPosition made
            // elsewhere reach ShowProgress and Position on this form.
            MyProgress.MyShowProgress = ShowProgress;
            MyProgress.MyPosition = Position;
            //设置放大镜打印所要调用的语言文件
            Res.LocaleFolder = GlobaVariable.Var.RptPath;
						// LocaleFolder must be set before this line because the locale file path
						// is built from it.
						Res.LoadLocale(Res.LocaleFolder + fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(17844)); 

        }

      /// <summary>
      ///  显示预录单位信息
      /// </summary>
        private void ShowCompany()
        {
						// An empty INI value keeps the background image from resources.
						string pic_path = BaseOp.ReadIniData(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(4610), fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(17896), "");
            if ( pic_path !="")
            {
              
                this.BackgroundImage = AssemblyHelper.GetImage(pic_path);
            }
            // An empty company name skips the whole block, so the caption and Lbl_name keep the
            // values set in InitializeComponent.
            string bgcom_name = BaseOp.ReadIniData(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(4610), fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(17930), "");
          
            if (bgcom_name.Length > 0)
            {
                string bg_title = BaseOp.ReadIniData(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(4610), fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(17948), "");
                // A missing title suffix falls back to a fixed default string.
                if (bg_title.Length == 0)
                {
									bg_title = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(5148);
                }
                // Caption and label both show name plus suffix.
                string full_title = bgcom_name + bg_title;
                this.Text = full_title;
                Lbl_name.Text = full_title;

                // Font size and position depend on name length: 2 characters gives 19pt at (27,9),
                // 3 gives 18pt at (21,11), and 4 gives 17pt at (16,11). Any other length keeps the
                // 17pt at (16,11) from InitializeComponent.
                if (bgcom_name.Length == 2)//2个字的
                {
									Lbl_name.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(30), 19);
									Lbl_name.Location = new Point(27, 9);
                }
                if (bgcom_name.Length == 3)//三个字的
                {
										Lbl_name.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(30), 18);
                    Lbl_name.Location = new Point(21, 11);
                }
                if (bgcom_name.Length == 4)//4个字的
                {
									Lbl_name.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(30), 17);
                    Lbl_name.Location = new Point(16, 11);
                }
            }
        }

       /// <summary>
       /// 显示滚动条状态
       /// </summary>
        public void ShowProgress(int arg_maxnum, bool arg_bool)
        {
            // True starts a run from 0 with arg_maxnum as the maximum. False hides the bar after a
            // 100 ms sleep on the calling thread, so the final position stays visible for a
            // moment.
            if (arg_bool)
            {
                Progress.PositionMax = arg_maxnum;
                Progress.Position = 0;
                Progress.Visible = true;
                
            }
            else
            {
                System.Threading.Thread.Sleep(100);
                Progress.Visible = false;
                Progress.Position = 0;
            }
        }
				/// <summary>
				/// Returns the position it set. If setting it throws, the bar is filled to
				/// PositionMax and that value is returned instead; with the default maximum of 100
				/// the caller gets 100.
				/// </summary>
				public int Position(int arg_Position)
        {
            try
            {
                Progress.Position = arg_Position;
                return arg_Position;
            }
            catch (Exception)
            {

                Progress.Position = Progress.PositionMax;
                return Progress.PositionMax;
            }

        }

       /// <summary>
       /// 主程序退出时调用
       /// </summary>
        private void Application_Exit(object sender, EventArgs e)
        {
            //注销
            BaseOp.SetLogOut();

            //删除对应文件夹及里面全部文件
							if (System.IO.Directory.Exists(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(17968)))
            {
								// Recursive delete removes the folder and everything in it, after
								// SetLogOut has run.
								System.IO.Directory.Delete(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(17968), true);
            }
        }


       /// <summary>
       /// 添加多tab的容器
       /// </summary>
       /// <param name="arg_frm"></param>
        private void Addtab(Form arg_frm)
        {
            // The page takes the form's Name, which lets SelectTab, and so CheckOpen and
            // IfCheckOpen, find it later by form name.
            TabPage tab_new = new TabPage();
            tab_new.Text = arg_frm.Text;
            tab_new.Name = arg_frm.Name;
            tab_new.ForeColor = Color.Black;
            tab_new.BackColor = Color.FromArgb(237, 244, 249);
            MyTabList.Controls.Add(tab_new);
            MyTabList.SelectedTab = tab_new;

            // TopLevel must be false before the form is added to a Controls collection; Windows
            // Forms rejects adding a top-level form as a child control.
            arg_frm.Owner = this;
            arg_frm.TopLevel = false;
            tab_new.Controls.Add(arg_frm);
            
            arg_frm.Dock = DockStyle.Fill;

        }

			/// <summary>
			/// 关闭多tab容器
			/// </summary>
			/// <param name="arg_name"></param>
        private void Removetab(string arg_name)
        {
            try
            {
                // Removes the currently selected page, but only when its index is above 0.
                // Selection moves one page left first, so a page is still selected after the
                // removal.
                int index_tab = MyTabList.SelectedIndex;
                if (index_tab > 0)
                {
                    MyTabList.SelectedIndex = index_tab - 1;
                    MyTabList.TabPages.RemoveAt(index_tab);
                }
            }
            catch (Exception)
            {

               
            }
           
        }

			/// <summary>
			/// 单据窗口打开事件
			/// </summary>
        private void ButtonItem_Click(object sender, EventArgs e)
        {
            // A non-empty Tag must split into at least three parts: assembly name, form class name
            // and opening mode. The type name is the assembly name, a joining string and the form
            // name. An empty Tag does nothing.
            MyFlatButton arg_btn = (MyFlatButton)sender;
            string arg_tag = "";
            string assemblyName = "";
            string arg_frmName = "";
            string arg_types = "";
            arg_tag = arg_btn.Tag == null ? "" : arg_btn.Tag.ToString();
							string[] tag_array = arg_tag.Split(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(17996).ToCharArray());
            if (arg_tag != "")
            {
                assemblyName = tag_array[0];
                arg_frmName = tag_array[1];
                arg_types = tag_array[2];
            }
            else
            {
                return;
            }
            // CheckOpen returns true both when the form is already open (it has been activated)
            // and when access is denied; either way nothing new is created.
            if (CheckOpen(arg_frmName))
            {
                return;
            }
            //反射装载路径给窗口
            System.Reflection.Assembly asm = System.Reflection.Assembly.Load(assemblyName);//加载
            System.Type tClass = asm.GetType(assemblyName + fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18002) + arg_frmName);//加载类
            // CreateInstance with no arguments runs the form's parameterless constructor.
            Object o = tClass.InvokeMember("", System.Reflection.BindingFlags.CreateInstance, null, null, null);//载入form实例

            Form frm_open = (Form)o;//把实例载入形成的再转换成类
            // Owning the form puts it in OwnedForms, which CheckOpen and IfCheckOpen scan to stop
            // a second copy from opening.
            this.AddOwnedForm(frm_open);//添加子窗体

					// Only the matching mode embeds the form in a new tab; any other mode leaves
					// it as a separate owned window.
					if (arg_types == fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(2466))
            {
                this.Addtab(frm_open);
            }
            // Show is needed in both cases, because adding a form to a tab page does not make it
            // visible.
            frm_open.Show();


        }

			/// <summary>
			/// 单据窗口从历史记录中打开
			/// </summary>
        private void ButtonItem_Open(object sender, EventArgs e)
        {
            // Same steps as ButtonItem_Click, but IfCheckOpen only looks for an open copy and
            // skips the role check.
            MyFlatButton arg_btn = (MyFlatButton)sender;
            string arg_tag = "";
            string assemblyName = "";
            string arg_frmName = "";
            string arg_types = "";
            arg_tag = arg_btn.Tag == null ? "" : arg_btn.Tag.ToString();
						string[] tag_array = arg_tag.Split(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(17996).ToCharArray());
            if (arg_tag != "")
            {
                assemblyName = tag_array[0];
                arg_frmName = tag_array[1];
                arg_types = tag_array[2];
            }
            else
            {
                return;
            }

            if (IfCheckOpen(arg_frmName))
            {
                return;
            }

            //反射装载路径给窗口
            System.Reflection.Assembly asm = System.Reflection.Assembly.Load(assemblyName);//加载
            System.Type tClass = asm.GetType(assemblyName + fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18002) + arg_frmName);//加载类
            Object o = tClass.InvokeMember("", System.Reflection.BindingFlags.CreateInstance, null, null, null);//载入form实例

            Form frm_open = (Form)o;//把实例载入形成的再转换成类
            this.AddOwnedForm(frm_open);//添加子窗体

					if (arg_types == fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(2466))
            {
                this.Addtab(frm_open);
            }
            frm_open.Show();
        }
			/// <summary>
			/// 选择tab
			/// </summary>
        private void SelectTab(string arg_winname)
        {
            try
            {
                // Selects by tab page name. Any exception is ignored, so a form shown as a
                // separate window with no page of that name is only activated.
                this.MyTabList.SelectTab(arg_winname);
            }
            catch(Exception)
            { 
            
            }
        }

			/// <summary>
			/// 更换程序图标
			/// </summary>
        private void Menu_ChangePic_Click(object sender, EventArgs e)
        {

            // The chosen image is saved under the same INI section and key that ShowCompany reads,
            // so it is used as the background again on the next start.
            OpenFileDialog dlg = new OpenFileDialog();
						dlg.Filter = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18008);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // If the Bitmap cannot be built, the catch shows a message and the INI write
                    // is skipped, because it comes after this line.
                    this.BackgroundImage = new Bitmap(dlg.FileName);
										BaseOp.WriteIniData(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(4610), fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(17896), dlg.FileName);
                }
                catch (Exception)
                {
									BaseOp.Msg(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18052));
                }
               

               
            }
        }

       /// <summary>
       /// 判断窗口是否已打开没有权限就不能打开
       /// </summary>
        public bool CheckOpen(string arg_winname)
        {
            // Checks in order: an owned form with this name is activated and true is returned.
            // When Userid is 0 or less, false is returned without a role check. Otherwise the
            // first matching role row must exist and its column text must contain the form name as
            // a substring. Failing either test shows a message and returns true, which blocks
            // opening.
            bool limit = false;
            string menu_text = "";
            foreach (Form form_own in this.OwnedForms)
            {
                if (form_own.Name == arg_winname)
                {
                    form_own.Activate();
                    SelectTab(arg_winname);
                    return true;
                }

            }
            //计算机中的权限
						if (GlobaVariable.Var.Userid <= 0L)
                return false;
						DataRow[] drArray = GlobaVariable.Var.Roletable.Select(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18082) + arg_winname + fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18106));
            if (drArray.Length == 0)
            {
                limit = true;
            }
            if (drArray.Length > 0)
            {
									menu_text = drArray[0][fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18112)].ToString();
                if (!menu_text.Contains(arg_winname))
                {
                    limit = true;
                }
            }
            if(limit)
            {
							BaseOp.Msg(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18124));
                return true;
            }
            return false;
           
        }

			/// <summary>
			/// 判断窗口是已经存在只是打开切换到该窗口
			/// </summary>
        public bool IfCheckOpen(string arg_winname)
        {
            // Only the duplicate check from CheckOpen: it activates and selects an open form of
            // this name and returns true, otherwise false.
            foreach (Form form_own in this.OwnedForms)
            {
                if (form_own.Name == arg_winname)
                {
                    form_own.Activate();
                    SelectTab(arg_winname);
                    return true;
                }

            }
            return false;

        }

       /// <summary>
       /// 修改密码
       /// </summary>
        private void Menu_ModifyPwd_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once its modal loop ends. Btn_ModifyPwd is wired
            // to this handler too.
            using(FrmModifyPassWord fmodify = new FrmModifyPassWord())
            {
                fmodify.ShowDialog();
            }
         
        }

			/// <summary>
			/// 重新启动程序
			/// </summary>
			private void Menu_NenPrograme_Click(object sender, EventArgs e)
			{
			}
        /// <summary>
        /// 系统帮助
        /// </summary>
        private void Menu_SysHelp_Click(object sender, EventArgs e)
        {
						// Opens the help target read from the INI file, or a fixed fallback when
						// that is empty, through Process.Start.
						string url = BaseOp.ReadIniData(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(4610), fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(4646), "");
            if (url =="")
            {
							url = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(4708);
            }
            System.Diagnostics.Process.Start(url);
        }
        private void Btn_MyMail_Click(object sender, EventArgs e)
        {
            // The About form opens without blocking and is owned by this window.
            FrmAbout about = new FrmAbout();
            about.Owner = this;
            about.Show();
        }
        /// <summary>
        /// 注销
        /// </summary>
        private void Btn_Logout_Click(object sender, EventArgs e)
        {
            // Logs out first, the same call Application_Exit makes. Program.context.MainForm is
            // pointed at the new login form before this form is hidden and closed.
            BaseOp.SetLogOut();
            FrmLogin f = new FrmLogin();
            Program.context.MainForm = f;
            this.Hide();
            f.Show();

            this.Close();

         }
        /// <summary>
        /// Opens FrmSetMyWork modally and disposes it when closed.
        /// </summary>
        private void Btn_Lock_Click(object sender, EventArgs e)
        {
            using(FrmSetMyWork f = new FrmSetMyWork())
            {
                f.ShowDialog();
            }
        }
        private void BtnLinkeMe_Click(object sender, EventArgs e)
        {
            try
            {
                // A failed Process.Start shows a message instead of letting the exception escape.
                System.Diagnostics.Process.Start(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18152));
            }
            catch (Exception)
            {
							BaseOp.Msg(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18282));
            }
           
        }
        private void 信息反馈ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FrmFeedback f = new FrmFeedback())
            {
                f.ShowDialog();
            }
        }
        private void Pic_logo_Click(object sender, EventArgs e)
        {
						// Starts the same fixed target that Menu_SysHelp_Click uses when the INI
						// value is empty.
						System.Diagnostics.Process.Start(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(4708));
        }
        /// <summary>
        /// tab切换
        /// </summary>
        private void MyTabList_SelectedIndexChanged(object sender, EventArgs e)
        {
						// Refresh is keyed on the caption, so it runs only while the selected page
						// reads "工作". The null check covers the case where nothing has assigned
						// WorkRefresh.
						string arg_tag = MyTabList.SelectedTab.Text;
						if (arg_tag == "工作")
            {
								if (BaseOp.WorkRefresh != null)
                {
                    BaseOp.WorkRefresh();
                }
            }

        }

        /// <summary>
        /// 退出程序
        /// </summary>
        private void Btn_Exit_Click(object sender, EventArgs e)
        {
            // Application.Exit raises ApplicationExit, which runs Application_Exit registered in
            // FrmFrame_Load.
            if (BaseOp.Msg("确定要退出程序吗?", 2) == DialogResult.Yes)
            {
                System.Windows.Forms.Application.Exit();
            }
        }




        #endregion

        protected override void Dispose(bool disposing)
        {
            // Frees the components container only during explicit disposal, then lets the base
            // form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control. The module buttons share Btn_Clicked through their
        /// Tag text, Btn_Exit, Btn_Logout, Btn_Lock and Btn_MyMail have their own handlers,
        /// Menu_ModifyPwd starts hidden, and Load is wired to FrmFrame_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFrame));
            this.MyTabList = new QQTabControl();
            this.TabMain = new TabPage();
            this.SysMenu = new ContextMenuStrip(this.components);
            this.Menu_ModifyPwd = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.信息反馈ToolStripMenuItem = new ToolStripMenuItem();
            this.Menu_SysHelp = new ToolStripMenuItem();
            this.Btn_MyMail = new MyFlatButton();
            this.Btn_Lock = new MyFlatButton();
            this.Btn_ModifyPwd = new MyFlatButton();
            this.Btn_Logout = new MyFlatButton();
            this.Progress = new MyControls.ProgressBar();
            this.SysStatus = new MyColorPanel();
            this.myVline3 = new MyVline();
            this.myVline1 = new MyVline();
            this.myVline2 = new MyVline();
            this.BtnLinkeMe = new MyLabel();
            this.Lbl_Connect = new MyLabel();
            this.pictureBox4 = new PictureBox();
            this.Lbl_User = new MyLabel();
            this.pictureBox3 = new PictureBox();
            this.Lbl_Company = new MyLabel();
            this.pictureBox2 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.SoftTitle = new FlowLayoutPanel();
            this.Pic_logo = new PictureBox();
            this.ColNamePanel = new Panel();
            this.MyLine = new MyControls.MyLine();
            this.Lbl_Kh = new ArtTextLabel();
            this.Lbl_name = new ArtTextLabel();
            this.MainToolBar = new FlowLayoutPanel();
            this.Btn_Exit = new MyFlatButton();
            this.Btn_File = new MyFlatButton();
            this.Btn_System = new MyFlatButton();
            this.Btn_Data = new MyFlatButton();
            this.Btn_Emp = new MyFlatButton();
            this.Btn_Cs = new MyFlatButton();
            this.Btn_Fee = new MyFlatButton();
            this.Btn_Others = new MyFlatButton();
            this.Btn_Truck = new MyFlatButton();
            this.Btn_Customs = new MyFlatButton();
            this.Btn_Work = new MyFlatButton();
            this.MyTabList.SuspendLayout();
            this.SysMenu.SuspendLayout();
            this.SysStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SoftTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_logo)).BeginInit();
            this.ColNamePanel.SuspendLayout();
            this.MainToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // MyTabList
            // 
            this.MyTabList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.MyTabList.BackColor = Color.Transparent;
            this.MyTabList.BaseColor = Color.FromArgb(192, 0, 0);
            this.MyTabList.BorderColor = Color.Gainsboro;
            this.MyTabList.Controls.Add(this.TabMain);
            this.MyTabList.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(6116), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.MyTabList.ItemSize = new Size(100, 28);
            this.MyTabList.Location = new Point(-5, 121);
            this.MyTabList.Margin = new Padding(0, 3, 0, 3);
            this.MyTabList.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18428);
            this.MyTabList.PageColor = Color.FromArgb(237, 244, 249);
            this.MyTabList.SelectedIndex = 0;
            this.MyTabList.Size = new Size(1457, 644);
            this.MyTabList.SizeMode = TabSizeMode.Fixed;
            this.MyTabList.TabIndex = 3;
            this.MyTabList.SelectedIndexChanged += new EventHandler(this.MyTabList_SelectedIndexChanged);
            // 
            // TabMain
            // 
            this.TabMain.BackColor = Color.FromArgb(237, 244, 249);
            this.TabMain.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(6116), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.TabMain.ForeColor = Color.Black;
            this.TabMain.Location = new Point(4, 32);
            this.TabMain.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18450);
            this.TabMain.Size = new Size(1449, 608);
            this.TabMain.TabIndex = 0;
            this.TabMain.Text = "工作";
            // 
            // SysMenu
            // 
            this.SysMenu.Items.AddRange(new ToolStripItem[] {
            this.Menu_ModifyPwd,
            this.toolStripSeparator2,
            this.信息反馈ToolStripMenuItem,
            this.Menu_SysHelp});
            this.SysMenu.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18468);
            this.SysMenu.Size = new Size(119, 76);
            // 
            // Menu_ModifyPwd
            // 
            this.Menu_ModifyPwd.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18486);
            this.Menu_ModifyPwd.Size = new Size(118, 22);
            this.Menu_ModifyPwd.Text = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18518);
            this.Menu_ModifyPwd.Visible = false;
            this.Menu_ModifyPwd.Click += new EventHandler(this.Menu_ModifyPwd_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18530);
            this.toolStripSeparator2.Size = new Size(115, 6);
            // 
            // 信息反馈ToolStripMenuItem
            // 
            this.信息反馈ToolStripMenuItem.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18572);
            this.信息反馈ToolStripMenuItem.Size = new Size(118, 22);
            this.信息反馈ToolStripMenuItem.Text = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18618);
            this.信息反馈ToolStripMenuItem.Click += new EventHandler(this.信息反馈ToolStripMenuItem_Click);
            // 
            // Menu_SysHelp
            // 
            this.Menu_SysHelp.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18630);
            this.Menu_SysHelp.Size = new Size(118, 22);
            this.Menu_SysHelp.Text = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18658);
            this.Menu_SysHelp.Click += new EventHandler(this.Menu_SysHelp_Click);
            // 
            // Btn_MyMail
            // 
            this.Btn_MyMail.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Btn_MyMail.BackColor = Color.Transparent;
            this.Btn_MyMail.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.Btn_MyMail.BaseColorEnd = Color.FromArgb(200, 66, 204, 255);
            this.Btn_MyMail.BorderColor = Color.Transparent;
            this.Btn_MyMail.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(30), 10F);
            this.Btn_MyMail.ForeColor = Color.Gainsboro;
            this.Btn_MyMail.ImageHeight = 16;
            this.Btn_MyMail.ImageWidth = 16;
            this.Btn_MyMail.Location = new Point(1287, 1);
            this.Btn_MyMail.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18670);
            this.Btn_MyMail.RoundStyl = MyFlatButton.RoundStyle.None;
            this.Btn_MyMail.Size = new Size(42, 21);
            this.Btn_MyMail.TabIndex = 5;
            this.Btn_MyMail.Text = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(5184);
            this.Btn_MyMail.UseVisualStyleBackColor = false;
            this.Btn_MyMail.Click += new EventHandler(this.Btn_MyMail_Click);
            // 
            // Btn_Lock
            // 
            this.Btn_Lock.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Btn_Lock.BackColor = Color.Transparent;
            this.Btn_Lock.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.Btn_Lock.BaseColorEnd = Color.FromArgb(200, 66, 204, 255);
            this.Btn_Lock.BorderColor = Color.Transparent;
            this.Btn_Lock.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(30), 10F);
            this.Btn_Lock.ForeColor = Color.Gainsboro;
            this.Btn_Lock.ImageHeight = 16;
            this.Btn_Lock.ImageWidth = 16;
            this.Btn_Lock.Location = new Point(1146, 1);
            this.Btn_Lock.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18694);
            this.Btn_Lock.RoundStyl = MyFlatButton.RoundStyle.None;
            this.Btn_Lock.Size = new Size(42, 21);
            this.Btn_Lock.TabIndex = 5;
            this.Btn_Lock.Text = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18714);
            this.Btn_Lock.UseVisualStyleBackColor = false;
            this.Btn_Lock.Click += new EventHandler(this.Btn_Lock_Click);
            // 
            // Btn_ModifyPwd
            // 
            this.Btn_ModifyPwd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Btn_ModifyPwd.BackColor = Color.Transparent;
            this.Btn_ModifyPwd.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.Btn_ModifyPwd.BaseColorEnd = Color.FromArgb(200, 66, 204, 255);
            this.Btn_ModifyPwd.BorderColor = Color.Transparent;
            this.Btn_ModifyPwd.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(30), 10F);
            this.Btn_ModifyPwd.ForeColor = Color.Gainsboro;
            this.Btn_ModifyPwd.ImageHeight = 16;
            this.Btn_ModifyPwd.ImageWidth = 16;
            this.Btn_ModifyPwd.Location = new Point(1193, 1);
            this.Btn_ModifyPwd.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18722);
            this.Btn_ModifyPwd.RoundStyl = MyFlatButton.RoundStyle.None;
            this.Btn_ModifyPwd.Size = new Size(42, 21);
            this.Btn_ModifyPwd.TabIndex = 5;
            this.Btn_ModifyPwd.Text = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18752);
            this.Btn_ModifyPwd.UseVisualStyleBackColor = false;
            this.Btn_ModifyPwd.Click += new EventHandler(this.Menu_ModifyPwd_Click);
            // 
            // Btn_Logout
            // 
            this.Btn_Logout.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Btn_Logout.BackColor = Color.Transparent;
            this.Btn_Logout.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.Btn_Logout.BaseColorEnd = Color.FromArgb(200, 66, 204, 255);
            this.Btn_Logout.BorderColor = Color.Transparent;
            this.Btn_Logout.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(30), 10F);
            this.Btn_Logout.ForeColor = Color.Gainsboro;
            this.Btn_Logout.ImageHeight = 16;
            this.Btn_Logout.ImageWidth = 16;
            this.Btn_Logout.Location = new Point(1240, 1);
            this.Btn_Logout.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18760);
            this.Btn_Logout.RoundStyl = MyFlatButton.RoundStyle.None;
            this.Btn_Logout.Size = new Size(42, 21);
            this.Btn_Logout.TabIndex = 5;
            this.Btn_Logout.Text = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18784);
            this.Btn_Logout.UseVisualStyleBackColor = false;
            this.Btn_Logout.Click += new EventHandler(this.Btn_Logout_Click);
            // 
            // Progress
            // 
            this.Progress.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Progress.ColorBackGround = Color.White;
            this.Progress.ColorBarBorder = Color.FromArgb(170, 240, 170);
            this.Progress.ColorBarCenter = Color.FromArgb(10, 150, 10);
            this.Progress.ColorText = Color.Black;
            this.Progress.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18792), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Progress.GradientStyle = MyControls.GradientMode.HorizontalCenter;
            this.Progress.Location = new Point(478, 2);
            this.Progress.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18826);
            this.Progress.Position = 0;
            this.Progress.PositionMax = 100;
            this.Progress.PositionMin = 0;
            this.Progress.Size = new Size(480, 20);
            this.Progress.SteepDistance = ((byte)(0));
            this.Progress.TabIndex = 7;
            this.Progress.TextShadowAlpha = ((byte)(0));
            this.Progress.Visible = false;
            // 
            // SysStatus
            // 
            this.SysStatus.BackColor = Color.FromArgb(237, 244, 249);
            this.SysStatus.Controls.Add(this.myVline3);
            this.SysStatus.Controls.Add(this.myVline1);
            this.SysStatus.Controls.Add(this.myVline2);
            this.SysStatus.Controls.Add(this.BtnLinkeMe);
            this.SysStatus.Controls.Add(this.Progress);
            this.SysStatus.Controls.Add(this.Lbl_Connect);
            this.SysStatus.Controls.Add(this.pictureBox4);
            this.SysStatus.Controls.Add(this.Lbl_User);
            this.SysStatus.Controls.Add(this.pictureBox3);
            this.SysStatus.Controls.Add(this.Lbl_Company);
            this.SysStatus.Controls.Add(this.pictureBox2);
            this.SysStatus.Controls.Add(this.pictureBox1);
            this.SysStatus.Dock = DockStyle.Bottom;
            this.SysStatus.Location = new Point(0, 762);
            this.SysStatus.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18846);
            this.SysStatus.Pathcolor = Color.FromArgb(237, 244, 249);
            this.SysStatus.Pencolor = Color.LightGray;
            this.SysStatus.Radius = 1;
            this.SysStatus.Size = new Size(1449, 25);
            this.SysStatus.TabIndex = 6;
            // 
            // myVline3
            // 
            this.myVline3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.myVline3.LineColor = Color.Silver;
            this.myVline3.LineWidth = 1;
            this.myVline3.Location = new Point(1228, 5);
            this.myVline3.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18868);
            this.myVline3.Size = new Size(1, 14);
            this.myVline3.TabIndex = 18;
            // 
            // myVline1
            // 
            this.myVline1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.myVline1.LineColor = Color.Silver;
            this.myVline1.LineWidth = 1;
            this.myVline1.Location = new Point(972, 5);
            this.myVline1.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18888);
            this.myVline1.Size = new Size(1, 14);
            this.myVline1.TabIndex = 17;
            // 
            // myVline2
            // 
            this.myVline2.LineColor = Color.Silver;
            this.myVline2.LineWidth = 1;
            this.myVline2.Location = new Point(333, 5);
            this.myVline2.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18908);
            this.myVline2.Size = new Size(1, 14);
            this.myVline2.TabIndex = 16;
            // 
            // BtnLinkeMe
            // 
            this.BtnLinkeMe.Anchor = AnchorStyles.Right;
            this.BtnLinkeMe.BackColor = Color.Transparent;
            this.BtnLinkeMe.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(30), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.BtnLinkeMe.ForeColor = Color.Black;
            this.BtnLinkeMe.Location = new Point(1259, 4);
            this.BtnLinkeMe.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18928);
            this.BtnLinkeMe.ShowBordColor = false;
            this.BtnLinkeMe.Size = new Size(94, 16);
            this.BtnLinkeMe.TabIndex = 1;
            this.BtnLinkeMe.Text = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18952);
            this.BtnLinkeMe.TextAlign = ContentAlignment.MiddleLeft;
            this.BtnLinkeMe.Click += new EventHandler(this.BtnLinkeMe_Click);
            // 
            // Lbl_Connect
            // 
            this.Lbl_Connect.Anchor = AnchorStyles.Right;
            this.Lbl_Connect.BackColor = Color.Transparent;
            this.Lbl_Connect.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(30), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Lbl_Connect.ForeColor = Color.Black;
            this.Lbl_Connect.Location = new Point(1005, 4);
            this.Lbl_Connect.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18972);
            this.Lbl_Connect.ShowBordColor = false;
            this.Lbl_Connect.Size = new Size(185, 16);
            this.Lbl_Connect.TabIndex = 1;
            this.Lbl_Connect.Text = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(18998);
            this.Lbl_Connect.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Anchor = AnchorStyles.Right;
            this.pictureBox4.ErrorImage = null;
            this.pictureBox4.Image = ((Image)(resources.GetObject(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19016))));
            this.pictureBox4.Location = new Point(1236, 4);
            this.pictureBox4.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19054);
            this.pictureBox4.Size = new Size(18, 18);
            this.pictureBox4.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex = 0;
            this.pictureBox4.TabStop = false;
            // 
            // Lbl_User
            // 
            this.Lbl_User.Anchor = AnchorStyles.Left;
            this.Lbl_User.BackColor = Color.Transparent;
            this.Lbl_User.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(30), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Lbl_User.ForeColor = Color.Black;
            this.Lbl_User.Location = new Point(364, 4);
            this.Lbl_User.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19080);
            this.Lbl_User.ShowBordColor = false;
            this.Lbl_User.Size = new Size(108, 16);
            this.Lbl_User.TabIndex = 1;
            this.Lbl_User.Text = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19100);
            this.Lbl_User.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = AnchorStyles.Right;
            this.pictureBox3.ErrorImage = null;
            this.pictureBox3.Image = ((Image)(resources.GetObject(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19114))));
            this.pictureBox3.Location = new Point(982, 2);
            this.pictureBox3.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19152);
            this.pictureBox3.Size = new Size(20, 20);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            // 
            // Lbl_Company
            // 
            this.Lbl_Company.Anchor = AnchorStyles.Left;
            this.Lbl_Company.BackColor = Color.Transparent;
            this.Lbl_Company.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(30), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Lbl_Company.ForeColor = Color.Black;
            this.Lbl_Company.Location = new Point(26, 4);
            this.Lbl_Company.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19178);
            this.Lbl_Company.ShowBordColor = false;
            this.Lbl_Company.Size = new Size(298, 16);
            this.Lbl_Company.TabIndex = 1;
            this.Lbl_Company.Text = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19204);
            this.Lbl_Company.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = AnchorStyles.Left;
            this.pictureBox2.ErrorImage = null;
            this.pictureBox2.Image = ((Image)(resources.GetObject(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(13116))));
            this.pictureBox2.Location = new Point(341, 2);
            this.pictureBox2.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(13154);
            this.pictureBox2.Size = new Size(20, 20);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = AnchorStyles.Left;
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = ((Image)(resources.GetObject(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19228))));
            this.pictureBox1.Location = new Point(3, 2);
            this.pictureBox1.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19266);
            this.pictureBox1.Size = new Size(20, 20);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // SoftTitle
            // 
            this.SoftTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.SoftTitle.BackColor = Color.Transparent;
            this.SoftTitle.Controls.Add(this.Pic_logo);
            this.SoftTitle.Controls.Add(this.ColNamePanel);
            this.SoftTitle.Location = new Point(3, 38);
            this.SoftTitle.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19292);
            this.SoftTitle.Size = new Size(581, 81);
            this.SoftTitle.TabIndex = 27;
            // 
            // Pic_logo
            // 
            this.Pic_logo.BackColor = Color.Transparent;
            this.Pic_logo.Image = ((Image)(resources.GetObject(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19314))));
            this.Pic_logo.Location = new Point(3, 3);
            this.Pic_logo.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19346);
            this.Pic_logo.Size = new Size(64, 73);
            this.Pic_logo.SizeMode = PictureBoxSizeMode.AutoSize;
            this.Pic_logo.TabIndex = 1;
            this.Pic_logo.TabStop = false;
            // 
            // ColNamePanel
            // 
            this.ColNamePanel.Controls.Add(this.MyLine);
            this.ColNamePanel.Controls.Add(this.Lbl_Kh);
            this.ColNamePanel.Controls.Add(this.Lbl_name);
            this.ColNamePanel.Location = new Point(73, 3);
            this.ColNamePanel.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19366);
            this.ColNamePanel.Size = new Size(392, 76);
            this.ColNamePanel.TabIndex = 3;
            // 
            // MyLine
            // 
            this.MyLine.LineColor = Color.Gainsboro;
            this.MyLine.LineWidth = 1;
            this.MyLine.Location = new Point(39, 45);
            this.MyLine.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19394);
            this.MyLine.Size = new Size(194, 1);
            this.MyLine.TabIndex = 1;
            // 
            // Lbl_Kh
            // 
            this.Lbl_Kh.ArtTextStyle = MyControls.ArtTextStyle.None;
            this.Lbl_Kh.AutoSize = true;
            this.Lbl_Kh.BorderColor = Color.DarkGray;
            this.Lbl_Kh.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(30), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Lbl_Kh.Location = new Point(35, 49);
            this.Lbl_Kh.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19410);
            this.Lbl_Kh.Size = new Size(204, 19);
            this.Lbl_Kh.TabIndex = 0;
            this.Lbl_Kh.Text = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19426);
            // 
            // Lbl_name
            // 
            this.Lbl_name.ArtTextStyle = MyControls.ArtTextStyle.Relievo;
            this.Lbl_name.AutoSize = true;
            this.Lbl_name.BorderColor = Color.DarkGray;
            this.Lbl_name.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(30), 17F);
            this.Lbl_name.Location = new Point(16, 11);
            this.Lbl_name.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19460);
            this.Lbl_name.Size = new Size(243, 30);
            this.Lbl_name.TabIndex = 0;
            this.Lbl_name.Text = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19480);
            // 
            // MainToolBar
            // 
            this.MainToolBar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.MainToolBar.BackColor = Color.Transparent;
            this.MainToolBar.Controls.Add(this.Btn_Exit);
            this.MainToolBar.Controls.Add(this.Btn_File);
            this.MainToolBar.Controls.Add(this.Btn_System);
            this.MainToolBar.Controls.Add(this.Btn_Data);
            this.MainToolBar.Controls.Add(this.Btn_Emp);
            this.MainToolBar.Controls.Add(this.Btn_Cs);
            this.MainToolBar.Controls.Add(this.Btn_Fee);
            this.MainToolBar.Controls.Add(this.Btn_Others);
            this.MainToolBar.Controls.Add(this.Btn_Truck);
            this.MainToolBar.Controls.Add(this.Btn_Customs);
            this.MainToolBar.Controls.Add(this.Btn_Work);
            this.MainToolBar.FlowDirection = FlowDirection.RightToLeft;
            this.MainToolBar.Location = new Point(590, 36);
            this.MainToolBar.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19504);
            this.MainToolBar.Size = new Size(852, 89);
            this.MainToolBar.TabIndex = 38;
            // 
            // Btn_Exit
            // 
            this.Btn_Exit.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_Exit.BackColor = Color.Transparent;
            this.Btn_Exit.BaseColor = Color.LightSteelBlue;
            this.Btn_Exit.BaseColorEnd = Color.FromArgb(10, 66, 204, 255);
            this.Btn_Exit.BorderColor = Color.Transparent;
            this.Btn_Exit.Cursor = Cursors.Arrow;
            this.Btn_Exit.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(30), 10.75F);
            this.Btn_Exit.ForeColor = Color.WhiteSmoke;
            this.Btn_Exit.Image = ((Image)(resources.GetObject(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19530))));
            this.Btn_Exit.ImageHeight = 32;
            this.Btn_Exit.ImageTextSpace = 10;
            this.Btn_Exit.ImageWidth = 32;
            this.Btn_Exit.InnerBorderColor = Color.Transparent;
            this.Btn_Exit.Location = new Point(782, 0);
            this.Btn_Exit.Margin = new Padding(3, 0, 3, 0);
            this.Btn_Exit.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19562);
            this.Btn_Exit.RoundStyl = MyFlatButton.RoundStyle.None;
            this.Btn_Exit.Size = new Size(67, 88);
            this.Btn_Exit.TabIndex = 47;
            this.Btn_Exit.Tag = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19582);
            this.Btn_Exit.Text = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19582);
            this.Btn_Exit.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_Exit.UseVisualStyleBackColor = false;
            this.Btn_Exit.Click += new EventHandler(this.Btn_Exit_Click);
            // 
            // Btn_File
            // 
            this.Btn_File.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_File.BackColor = Color.Transparent;
            this.Btn_File.BaseColor = Color.LightSteelBlue;
            this.Btn_File.BaseColorEnd = Color.FromArgb(10, 66, 204, 255);
            this.Btn_File.BorderColor = Color.Transparent;
            this.Btn_File.Cursor = Cursors.Arrow;
            this.Btn_File.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(30), 10.75F);
            this.Btn_File.ForeColor = Color.WhiteSmoke;
            this.Btn_File.Image = ((Image)(resources.GetObject(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19594))));
            this.Btn_File.ImageHeight = 32;
            this.Btn_File.ImageTextSpace = 10;
            this.Btn_File.ImageWidth = 32;
            this.Btn_File.InnerBorderColor = Color.Transparent;
            this.Btn_File.Location = new Point(709, 0);
            this.Btn_File.Margin = new Padding(3, 0, 3, 0);
            this.Btn_File.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19626);
            this.Btn_File.RoundStyl = MyFlatButton.RoundStyle.None;
            this.Btn_File.Size = new Size(67, 88);
            this.Btn_File.TabIndex = 44;
            this.Btn_File.Tag = "归档";
            this.Btn_File.Text = "归档";
            this.Btn_File.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_File.UseVisualStyleBackColor = false;
            this.Btn_File.Click += new EventHandler(this.Btn_Clicked);
            // 
            // Btn_System
            // 
            this.Btn_System.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_System.BackColor = Color.Transparent;
            this.Btn_System.BaseColor = Color.LightSteelBlue;
            this.Btn_System.BaseColorEnd = Color.FromArgb(10, 66, 204, 255);
            this.Btn_System.BorderColor = Color.Transparent;
            this.Btn_System.Cursor = Cursors.Arrow;
            this.Btn_System.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(30), 10.75F);
            this.Btn_System.ForeColor = Color.WhiteSmoke;
            this.Btn_System.Image = ((Image)(resources.GetObject(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19646))));
            this.Btn_System.ImageHeight = 32;
            this.Btn_System.ImageTextSpace = 10;
            this.Btn_System.ImageWidth = 32;
            this.Btn_System.InnerBorderColor = Color.Transparent;
            this.Btn_System.Location = new Point(636, 0);
            this.Btn_System.Margin = new Padding(3, 0, 3, 0);
            this.Btn_System.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19682);
            this.Btn_System.RoundStyl = MyFlatButton.RoundStyle.None;
            this.Btn_System.Size = new Size(67, 88);
            this.Btn_System.TabIndex = 46;
            this.Btn_System.Tag = "系统";
            this.Btn_System.Text = "系统";
            this.Btn_System.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_System.UseVisualStyleBackColor = false;
            this.Btn_System.Click += new EventHandler(this.Btn_Clicked);
            // 
            // Btn_Data
            // 
            this.Btn_Data.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_Data.BackColor = Color.Transparent;
            this.Btn_Data.BaseColor = Color.LightSteelBlue;
            this.Btn_Data.BaseColorEnd = Color.FromArgb(10, 66, 204, 255);
            this.Btn_Data.BorderColor = Color.Transparent;
            this.Btn_Data.Cursor = Cursors.Arrow;
            this.Btn_Data.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(30), 10.75F);
            this.Btn_Data.ForeColor = Color.WhiteSmoke;
            this.Btn_Data.Image = ((Image)(resources.GetObject(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19706))));
            this.Btn_Data.ImageHeight = 32;
            this.Btn_Data.ImageTextSpace = 10;
            this.Btn_Data.ImageWidth = 32;
            this.Btn_Data.InnerBorderColor = Color.Transparent;
            this.Btn_Data.Location = new Point(563, 0);
            this.Btn_Data.Margin = new Padding(3, 0, 3, 0);
            this.Btn_Data.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19738);
            this.Btn_Data.RoundStyl = MyFlatButton.RoundStyle.None;
            this.Btn_Data.Size = new Size(67, 88);
            this.Btn_Data.TabIndex = 45;
            this.Btn_Data.Tag = "基础资料";
            this.Btn_Data.Text = "基础资料";
            this.Btn_Data.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_Data.UseVisualStyleBackColor = false;
            this.Btn_Data.Click += new EventHandler(this.Btn_Clicked);
            // 
            // Btn_Emp
            // 
            this.Btn_Emp.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_Emp.BackColor = Color.Transparent;
            this.Btn_Emp.BaseColor = Color.LightSteelBlue;
            this.Btn_Emp.BaseColorEnd = Color.FromArgb(10, 66, 204, 255);
            this.Btn_Emp.BorderColor = Color.Transparent;
            this.Btn_Emp.Cursor = Cursors.Arrow;
            this.Btn_Emp.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(30), 10.75F);
            this.Btn_Emp.ForeColor = Color.WhiteSmoke;
            this.Btn_Emp.Image = ((Image)(resources.GetObject(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19758))));
            this.Btn_Emp.ImageHeight = 32;
            this.Btn_Emp.ImageTextSpace = 10;
            this.Btn_Emp.ImageWidth = 32;
            this.Btn_Emp.InnerBorderColor = Color.Transparent;
            this.Btn_Emp.Location = new Point(490, 0);
            this.Btn_Emp.Margin = new Padding(3, 0, 3, 0);
            this.Btn_Emp.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19788);
            this.Btn_Emp.RoundStyl = MyFlatButton.RoundStyle.None;
            this.Btn_Emp.Size = new Size(67, 88);
            this.Btn_Emp.TabIndex = 48;
            this.Btn_Emp.Tag = "人事";
            this.Btn_Emp.Text = "人事";
            this.Btn_Emp.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_Emp.UseVisualStyleBackColor = false;
            this.Btn_Emp.Click += new EventHandler(this.Btn_Clicked);
            // 
            // Btn_Cs
            // 
            this.Btn_Cs.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_Cs.BackColor = Color.Transparent;
            this.Btn_Cs.BaseColor = Color.LightSteelBlue;
            this.Btn_Cs.BaseColorEnd = Color.FromArgb(10, 66, 204, 255);
            this.Btn_Cs.BorderColor = Color.Transparent;
            this.Btn_Cs.Cursor = Cursors.Arrow;
            this.Btn_Cs.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(30), 10.75F);
            this.Btn_Cs.ForeColor = Color.WhiteSmoke;
            this.Btn_Cs.Image = ((Image)(resources.GetObject(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19806))));
            this.Btn_Cs.ImageHeight = 32;
            this.Btn_Cs.ImageTextSpace = 10;
            this.Btn_Cs.ImageWidth = 32;
            this.Btn_Cs.InnerBorderColor = Color.Transparent;
            this.Btn_Cs.Location = new Point(417, 0);
            this.Btn_Cs.Margin = new Padding(3, 0, 3, 0);
            this.Btn_Cs.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19834);
            this.Btn_Cs.RoundStyl = MyFlatButton.RoundStyle.None;
            this.Btn_Cs.Size = new Size(67, 88);
            this.Btn_Cs.TabIndex = 37;
            this.Btn_Cs.Tag = "商品";
            this.Btn_Cs.Text = "商品";
            this.Btn_Cs.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_Cs.UseVisualStyleBackColor = false;
            this.Btn_Cs.Click += new EventHandler(this.Btn_Clicked);
            // 
            // Btn_Fee
            // 
            this.Btn_Fee.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_Fee.BackColor = Color.Transparent;
            this.Btn_Fee.BaseColor = Color.LightSteelBlue;
            this.Btn_Fee.BaseColorEnd = Color.FromArgb(10, 66, 204, 255);
            this.Btn_Fee.BorderColor = Color.Transparent;
            this.Btn_Fee.Cursor = Cursors.Arrow;
            this.Btn_Fee.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(30), 10.75F);
            this.Btn_Fee.ForeColor = Color.WhiteSmoke;
            this.Btn_Fee.Image = ((Image)(resources.GetObject(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19850))));
            this.Btn_Fee.ImageHeight = 32;
            this.Btn_Fee.ImageTextSpace = 10;
            this.Btn_Fee.ImageWidth = 32;
            this.Btn_Fee.InnerBorderColor = Color.Transparent;
            this.Btn_Fee.Location = new Point(344, 0);
            this.Btn_Fee.Margin = new Padding(3, 0, 3, 0);
            this.Btn_Fee.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19880);
            this.Btn_Fee.RoundStyl = MyFlatButton.RoundStyle.None;
            this.Btn_Fee.Size = new Size(67, 88);
            this.Btn_Fee.TabIndex = 38;
            this.Btn_Fee.Tag = "财务";
            this.Btn_Fee.Text = "财务";
            this.Btn_Fee.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_Fee.UseVisualStyleBackColor = false;
            this.Btn_Fee.Click += new EventHandler(this.Btn_Clicked);
            // 
            // Btn_Others
            // 
            this.Btn_Others.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_Others.BackColor = Color.Transparent;
            this.Btn_Others.BaseColor = Color.LightSteelBlue;
            this.Btn_Others.BaseColorEnd = Color.FromArgb(10, 66, 204, 255);
            this.Btn_Others.BorderColor = Color.Transparent;
            this.Btn_Others.Cursor = Cursors.Arrow;
            this.Btn_Others.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(30), 10.75F);
            this.Btn_Others.ForeColor = Color.WhiteSmoke;
            this.Btn_Others.Image = ((Image)(resources.GetObject(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19898))));
            this.Btn_Others.ImageHeight = 32;
            this.Btn_Others.ImageTextSpace = 10;
            this.Btn_Others.ImageWidth = 32;
            this.Btn_Others.InnerBorderColor = Color.Transparent;
            this.Btn_Others.Location = new Point(271, 0);
            this.Btn_Others.Margin = new Padding(3, 0, 3, 0);
            this.Btn_Others.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19934);
            this.Btn_Others.RoundStyl = MyFlatButton.RoundStyle.None;
            this.Btn_Others.Size = new Size(67, 88);
            this.Btn_Others.TabIndex = 42;
            this.Btn_Others.Tag = "资源";
            this.Btn_Others.Text = "资源";
            this.Btn_Others.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_Others.UseVisualStyleBackColor = false;
            this.Btn_Others.Click += new EventHandler(this.Btn_Clicked);
            // 
            // Btn_Truck
            // 
            this.Btn_Truck.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_Truck.BackColor = Color.Transparent;
            this.Btn_Truck.BaseColor = Color.LightSteelBlue;
            this.Btn_Truck.BaseColorEnd = Color.FromArgb(10, 66, 204, 255);
            this.Btn_Truck.BorderColor = Color.Transparent;
            this.Btn_Truck.Cursor = Cursors.Arrow;
            this.Btn_Truck.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(30), 10.75F);
            this.Btn_Truck.ForeColor = Color.WhiteSmoke;
            this.Btn_Truck.Image = ((Image)(resources.GetObject(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19958))));
            this.Btn_Truck.ImageHeight = 32;
            this.Btn_Truck.ImageTextSpace = 10;
            this.Btn_Truck.ImageWidth = 32;
            this.Btn_Truck.InnerBorderColor = Color.Transparent;
            this.Btn_Truck.Location = new Point(198, 0);
            this.Btn_Truck.Margin = new Padding(3, 0, 3, 0);
            this.Btn_Truck.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(19992);
            this.Btn_Truck.RoundStyl = MyFlatButton.RoundStyle.None;
            this.Btn_Truck.Size = new Size(67, 88);
            this.Btn_Truck.TabIndex = 41;
            this.Btn_Truck.Tag = "集卡";
            this.Btn_Truck.Text = "集卡";
            this.Btn_Truck.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_Truck.UseVisualStyleBackColor = false;
            this.Btn_Truck.Click += new EventHandler(this.Btn_Clicked);
            // 
            // Btn_Customs
            // 
            this.Btn_Customs.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_Customs.BackColor = Color.Transparent;
            this.Btn_Customs.BaseColor = Color.LightSteelBlue;
            this.Btn_Customs.BaseColorEnd = Color.FromArgb(10, 66, 204, 255);
            this.Btn_Customs.BorderColor = Color.Transparent;
            this.Btn_Customs.Cursor = Cursors.Arrow;
            this.Btn_Customs.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(30), 10.75F);
            this.Btn_Customs.ForeColor = Color.WhiteSmoke;
            this.Btn_Customs.Image = ((Image)(resources.GetObject(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(20014))));
            this.Btn_Customs.ImageHeight = 32;
            this.Btn_Customs.ImageTextSpace = 10;
            this.Btn_Customs.ImageWidth = 32;
            this.Btn_Customs.InnerBorderColor = Color.Transparent;
            this.Btn_Customs.Location = new Point(125, 0);
            this.Btn_Customs.Margin = new Padding(3, 0, 3, 0);
            this.Btn_Customs.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(20052);
            this.Btn_Customs.RoundStyl = MyFlatButton.RoundStyle.None;
            this.Btn_Customs.Size = new Size(67, 88);
            this.Btn_Customs.TabIndex = 39;
            this.Btn_Customs.Tag = "报关";
            this.Btn_Customs.Text = "报关";
            this.Btn_Customs.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_Customs.UseVisualStyleBackColor = false;
            this.Btn_Customs.Click += new EventHandler(this.Btn_Clicked);
            // 
            // Btn_Work
            // 
            this.Btn_Work.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_Work.BackColor = Color.Transparent;
            this.Btn_Work.BaseColor = Color.LightSteelBlue;
            this.Btn_Work.BaseColorEnd = Color.FromArgb(10, 66, 204, 255);
            this.Btn_Work.BorderColor = Color.Transparent;
            this.Btn_Work.Cursor = Cursors.Arrow;
            this.Btn_Work.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(30), 10.75F);
            this.Btn_Work.ForeColor = Color.WhiteSmoke;
            this.Btn_Work.Image = ((Image)(resources.GetObject(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(20078))));
            this.Btn_Work.ImageHeight = 32;
            this.Btn_Work.ImageTextSpace = 10;
            this.Btn_Work.ImageWidth = 32;
            this.Btn_Work.InnerBorderColor = Color.Transparent;
            this.Btn_Work.Location = new Point(52, 0);
            this.Btn_Work.Margin = new Padding(3, 0, 3, 0);
            this.Btn_Work.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(20110);
            this.Btn_Work.RoundStyl = MyFlatButton.RoundStyle.None;
            this.Btn_Work.Size = new Size(67, 88);
            this.Btn_Work.TabIndex = 40;
            this.Btn_Work.Tag = "工作";
            this.Btn_Work.Text = "工作";
            this.Btn_Work.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_Work.UseVisualStyleBackColor = false;
            this.Btn_Work.Click += new EventHandler(this.Btn_Clicked);
            // 
            // FrmFrame
            // 
            this.BackColor = Color.FromArgb(68, 148, 209);
            this.BackgroundImage = ((Image)(resources.GetObject(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(20130))));
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(1449, 787);
            this.ContextMenuStrip = this.SysMenu;
            this.Controls.Add(this.MainToolBar);
            this.Controls.Add(this.SoftTitle);
            this.Controls.Add(this.SysStatus);
            this.Controls.Add(this.Btn_MyMail);
            this.Controls.Add(this.Btn_Lock);
            this.Controls.Add(this.Btn_ModifyPwd);
            this.Controls.Add(this.MyTabList);
            this.Controls.Add(this.Btn_Logout);
            this.Font = new Font(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(6116), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = Color.White;
            this.Icon = ((Icon)(resources.GetObject(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(20176))));
            this.Name = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(20200);
            this.Padding = new Padding(0, 26, 0, 0);
            this.ShowBorder = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(20220);
            this.Load += new EventHandler(this.FrmFrame_Load);
            this.MyTabList.ResumeLayout(false);
            this.SysMenu.ResumeLayout(false);
            this.SysStatus.ResumeLayout(false);
            this.SysStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.SoftTitle.ResumeLayout(false);
            this.SoftTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_logo)).EndInit();
            this.ColNamePanel.ResumeLayout(false);
            this.ColNamePanel.PerformLayout();
            this.MainToolBar.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}

/*
 * Shows a borderless, centered dialog that fills a read-only rich text box with a fixed service
 * agreement and sets DialogResult.OK only when the confirm label is clicked. On Load, the
 * SetRemarks, SetSubtitle, SetBody and SetEnd helpers each pass through AppendMethod, which styles
 * one paragraph and appends it at the end of the box, so the order of calls is the order on
 * screen. The box is then made far taller than its container, so the auto-scrolling panel around
 * it does the scrolling instead of the box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public class FrmAgreement : FrmBase
    {
        private System.ComponentModel.IContainer components = null;
        public Panel lblBottom;
        public LabelEx btnCancel;
        public LabelEx btnConfirm;
        /// <summary>
        /// Holds the agreement text; it is made read-only in the constructor and filled only in
        /// FrmAgreement_Load.
        /// </summary>
        private RichTextBoxEx richTextBox1;
        private TitleEx lblTitle;
        private TextBox textBox1;
        /// <summary>
        /// Scrolling host for richTextBox1; it has AutoScroll on and is docked to fill the space
        /// between the title and the button bar.
        /// </summary>
        private Panel lblPanel;

        /// <summary>
        /// Runs after InitializeComponent, so these settings override the designer values; the font
        /// is given in pixels, and AutoScaleMode is None, so sizes are not rescaled.
        /// </summary>
        public FrmAgreement()
        {
            InitializeComponent();
            BackColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ForeColor = Color.FromArgb(51, 51, 51);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            richTextBox1.ReadOnly = true;
            BackColor = Color.White;
            richTextBox1.BackColor = BackColor;
            // Relies on TitleEx holding a descendant control named "btnLine"; if none exists, Find
            // returns an empty array and indexing it throws.
            lblTitle.Controls.Find("btnLine", true)[0].BackColor = Color.White;
        }

        /// <summary>
        /// Closes without assigning DialogResult, so a caller testing for DialogResult.OK treats
        /// this as not accepted.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            // This is the only place that sets OK, so it is the only way acceptance is reported.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void SetRemarks(string text)
        {
            // Seven leading spaces give the opening paragraph a first-line indent.
            AppendMethod(new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel), HorizontalAlignment.Left, "       " + text);
        }

        private void SetSubtitle(string text)
        {
            AppendMethod(new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel), HorizontalAlignment.Left, text);
        }

        private void SetBody(string text)
        {
            // The extra newline, plus the one AppendMethod adds, leaves a blank line after each
            // section body.
            AppendMethod(new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel), HorizontalAlignment.Left, text + Environment.NewLine);
        }

        private void SetEnd(string text)
        {
            // Right alignment is used for the closing signature lines.
            AppendMethod(new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel), HorizontalAlignment.Right, text);
        }

        /// <summary>
        /// Assigns font and alignment before AppendText so the caller's style is in effect for the
        /// text added next. Every call appends a trailing newline, so each helper call becomes its
        /// own paragraph.
        /// </summary>
        private void AppendMethod(Font font, HorizontalAlignment alignment, string text)
        {
            richTextBox1.SelectionFont = font;
            richTextBox1.SelectionAlignment = alignment;
            richTextBox1.AppendText(text + Environment.NewLine);
            richTextBox1.Refresh();
        }

        private void FrmAgreement_Load(object sender, EventArgs e)
        {
            MaskPanel mask = new MaskPanel(lblPanel, 0, false, null);

            // Sixteen subtitle/body pairs follow the remarks. Body strings use \r\n for line
            // breaks inside a section.
            SetRemarks("POP海报管理软件是由星澜数码有限公司（以下简称星澜数码）在该公司POP海报管理软件上管理和设计海报模板、对接商品数据、打印商品海报等专业化管理服务的平台。若您注册申请POP海报管理软件账户并使用相应服务，您必须首先同意此协议。");
            SetSubtitle("一、接受");
            SetBody("（1）当您使用本软件服务时，即表明您已知晓并且同意遵循《POP海报管理软件服务协议》之所有约定，包括本软件对服务条款所作的任何修改。除另行明确声明外，本软件任何服务范围或功能的变化均受服务条款约束；\r\n（2）此协议在必要时可修改服务条款，并在软件进行公告，无需另行单独通知您，一经公告，立即生效。如您继续使用服务，则视为您已接受修订的服务条款，如您不同意相关变更，必须停止使用服务；\r\n（3）如果您拒绝接受新的协议，您必须放弃使用POP海报管理软件提供的服务；若您继续使用POP海报管理软件提供的服务，则表明您接受新的协议；\r\n（4）除非特别声明，某些增强服务的新功能将适用此协议；\r\n（5）此协议只有星澜数码的书面授权人员才可以修改；\r\n（6）如果三个月没有登录使用的用户数据，我们有权清除，清除后必须有偿来恢复。");

            SetSubtitle("二、服务内容");
            SetBody("（1）此协议所述服务仅在POP海报管理软件软件内有效；\r\n（2）POP海报管理软件为付费账户服务内容： 咨询服务及支持；培训帮助;\r\n（3）POP海报管理软件有权根据实际情况随时调整服务内容，并无需对任何人或第三方负责。");

            SetSubtitle("三、账户");
            SetBody("(1) POP海报管理软件的账户是能够承担相应法律责任的公司或个人。若您不具备此资格，请不要使用POP海报管理软件提供的服务；\r\n(2) POP海报管理软件要求账户在使用服务时必须遵守相关法律法规，但对账户使用服务所产生的纠纷不负法律责任；\r\n(3) POP海报管理软件有权依据自己的判断随时中断对某一账户的服务；\r\n(4) POP海报管理软件的服务将不提供给那些被POP海报管理软件临时或永久取消会员资格的公司或个人。");

            SetSubtitle("四、费用");
            SetBody("（1）POP海报管理软件账户服务的具体收费标准详见POP海报管理软件软件上公布的产品版本报价；\r\n（2）所有开通付费功能的账户（以下简称付费账户）须提前向POP海报管理软件支付相应服务的足额费用后，方可享受相应服务;\r\n（3）服务届满时，POP海报管理软件会提前20天通知付费账户，付费账户须在服务届满日前续费，届满后内仍未续费的付费账户，POP海报管理软件有权暂停或终止本协议；\r\n（5）POP海报管理软件有权根据实际情况单方调整价格标准和支付条件。 可在POP海报管理软件软件通知；\r\n（6）付费账户在服务开通到期满续约之前，不受在此期间POP海报管理软件服务价格的影响；\r\n（7）付费账户如在服务期满前请求终止账户服务，剩余费用不予退还；\r\n（8）在付费账户欠费的情况下，POP海报管理软件有权暂停或终止本协议，并将终止该账户与服务的连接。在该账户拖欠缴费的情况下，POP海报管理软件没有义务替账户保留客户数据，这些客户数据有可将被永久删除，对此星澜数码不承担任何责任。");

            SetSubtitle("五、服务期限");
            SetBody("（1）付费账户服务有效期分为一年，自付费账户服务生效之日起计算。期满服务终止，付费账户可按约定续约或者升级，否则自动停止服务； （2）POP海报管理软件有权判定账户的行为是否符合《POP海报管理软件服务协议》的要求，如果账户违背了该《POP海报管理软件服务协议》的规定，POP海报管理软件有权决定取消该POP海报管理软件账户资格与服务或者采取其他POP海报管理软件认为合适的措施。");

            SetSubtitle("六、续约");
            SetBody("付费账户在服务届满前，可按最新的POP海报管理软件账户服务说明和账户服务协议的规定向POP海报管理软件提出续签付费版账户服务申请。申请通过POP海报管理软件的审核且按约定支付相关费用后，账户服务顺延。");

            SetSubtitle("七、服务终止");
            SetBody("（1）账户违反了此协议或已在约定范围内的任一条款；\r\n（2）根据此协议相关说明而终止服务；\r\n（3）利用POP海报管理软件的公告发布功能滥发重复信息；\r\n（4）未经请求或授权向POP海报管理软件账户发送大量与业务不相关的信息；\r\n（5）冒用其他企业的名义发布商业信息，进行商业活动；\r\n（6）攻击POP海报管理软件的数据、网络或服务；\r\n（7）盗用他人在POP海报管理软件上的账户名和/或密码。\r\n\r\n以下信息是严格禁止并绝对终止账户服务的：\r\n\r\n（1）有关宗教、种族或性别的贬损言辞；\r\n（2）骚扰、滥用或威胁其他账户；\r\n（3）侵犯任何第三方著作权、专利、商标、商业秘密或其它专有权利、发表权或隐私权的信息；\r\n（4）其它任何违反互联网相关法律法规的信息。");

            SetSubtitle("八、安全策略");
            SetBody("（1）POP海报管理软件采取安全策略。如果账户触发了POP海报管理软件的安全机制，将被暂时或永久禁止再次访问POP海报管理软件;\r\n（2）登录名，密码和安全。\r\n\r\n在注册过程中，您可自主选择一个登录名和密码，并须对其保密性负责，同时对使用该登录名和密码的所有活动负责。您同意：\r\n\r\n1）对非授权使用您的登录名及密码以及其他破坏安全性的行为，账户有责任立即向POP海报管理软件报知；\r\n2）确保每次使用POP海报管理软件后正确地离开该站点。POP海报管理软件对您因没有遵守此协议而造成的损失不负任何法律责任。");

            SetSubtitle("九、账户的权利和义务");
            SetBody("（1）账户服务生效后，账户就可享受其购买的相应服务内容。\r\n（2）账户在使用POP海报管理软件软件提供的相应服务时必须保证遵守当地及中国有关法律法规的规定；不得利用该软件进行任何非法活动；遵守所有与使用该软件有关的协议、规定、程序和惯例；\r\n（3）账户如需修改自己的账户信息资料，必须接受POP海报管理软件的审核与批准。如果账户使用虚假的账户信息资料，POP海报管理软件有权终止其服务；\r\n（4）账户对输入数据的准确性、可靠性、合法性、适用性等负责；POP海报管理软件尽最大限度为客户的所有数据保密、定期备份；\r\n（5）对由于账户在使用POP海报管理软件服务的过程中，违反本协议或通过提及而纳入本协议的条款和规则或账户违反任何法律或第三方的权利而产生或引起的每一种类和性质的任何索赔、要求、诉讼、损失和损害（实际、特别及后果性的）而言，无论是已知或未知的，包括合理的律师费，账户同意就此对星澜数码、POP海报管理软件、员工、所有者及代理进行补偿并使其免受损害。\r\n(6) 您承诺：\r\n1、如果您使用POP海报管理软件服务进行的经营活动需要获得国家有关部门的许可或批准的，应获得该有关的许可或批准。例如您从事新闻、出版、教育、医疗保健、药品和医疗器械等，同时您理解并认可，以上列举并不能穷尽您进行经营活动需要获得国家有关部门的许可或批准的全部类型，您应获得有关的许可或批准，并应符合国家及地方不时颁布相关法律法规之要求；\r\n2、若星澜公司的服务涉及第三方软件之许可使用的，您同意遵守相关的许可协议的约束；\r\n3、不利用POP海报管理软件服务提供的资源和服务上传（PostUploadAsync）、下载（Download）、储存、发布如下信息或者内容，不为他人发布该等信息提供任何便利：\r\n①违反国家规定的政治宣传和/或新闻信息；②涉及国家秘密和/或安全的信息；③封建迷信和/或淫秽、色情、下流的信息或教唆犯罪的信息；④博彩有奖、赌博游戏、“私服”、“外挂”等非法互联网出版活动；⑤违反国家民族和宗教政策的信息；⑥妨碍互联网运行安全的信息；⑦侵害他人合法权益的信息和/或其他有损于社会秩序、社会治安、公共道德的信息或内容；⑧其他违反法律法规、部门规章或国家政策的内容。\r\n4、不进行任何破坏或试图破坏网络安全的行为（包括但不限于钓鱼，黑客，网络诈骗，软件或空间中含有或涉嫌散播：病毒、木马、恶意代码，及通过虚拟服务器对其他软件、服务器进行涉嫌攻击行为如扫描、嗅探、ARP欺骗、DOS等）；\r\n5、不从事其他违法、违规或违反POP海报管理软件服务条款的行为。\r\n6、如星澜公司发现您违反上述条款的约定，有权根据情况采取相应的处理措施，包括但不限于立即终止服务、中止服务或删除相应信息等。如果第三方机构或个人对您提出质疑或投诉，星澜公司将通知您，您有责任在规定时间内进行说明并出具证明材料，如您未能提供相反证据或您逾期未能反馈的，星澜公司将采取包括但不限于立即终止服务、中止服务或删除相应信息等处理措施。因您未及时更新联系方式或联系方式不正确而致使未能联系到您的，亦视为您逾期未能反馈。\r\n7、 您使用“POP海报管理软件服务”进行商务活动所引起的一切法律纠纷均与星澜公司无关。\r\n8、 您对自己使用POP海报管理软件服务过程产生的数据以及进入和管理POP海报管理软件服务上各类产品与服务的账号、密码的完整性和保密性负责。因您维护不当或保密不当致使上述数据、口令、密码等丢失或泄漏所引起的一切损失和后果均由您自行承担。星澜公司对用户数据安全性及泄漏尽最大能力来保护，但对数据泄漏与丢失造成的损失，星澜公司不负任何法律责任。\r\n9、 如您违反本合同规定的任何条款，星澜公司有权拒绝向您提供POP海报管理软件服务，并终止本合同。您已支付的“服务费”不予退还，同时星澜公司有进一步追究客户法律责任的权利。");

            SetSubtitle("十、权利和义务");
            SetBody("（1）为付费账户提供POP海报管理软件承诺的一切服务；\r\n（2）POP海报管理软件保证账户的所有信息的网络安全性；\r\n（3）POP海报管理软件服务的所有权和经营权未经书面许可仅属于星澜数码；\r\n（4）对于因不可抗力造成的服务中断、链接受阻或其他缺陷（包括但不限于自然灾害、社会事件以及因软件所具有的特殊性质而产生的包括黑客攻击、电信部门技术调整导致的影响、政府管制而造成的暂时性关闭在内的任何影响网络正常运营的因素），POP海报管理软件不承担任何责任，但将尽力减少因此而给会员造成的损失和影响；\r\n（5）POP海报管理软件将尽最大努力来减少错误，但软件上提供的服务和信息仍可能包含错误内容，对账户因使用POP海报管理软件软件而造成的损失不负法律责任。POP海报管理软件对其服务和信息不作保证，不论什么情况下对账户因使用POP海报管理软件而造成的直接、间接、偶尔的、特殊的、惩罚性的损害或其他一切损害不负法律责任，即便事先被告知损害存在的可能性也是如此。若您对POP海报管理软件提供的部分或所有服务不满，您唯一的补救措施是停止使用这些服务；\r\n（6）如POP海报管理软件原因，造成付费账户服务的不正常中断，付费账户有权向POP海报管理软件申请顺延账户服务；POP海报管理软件在执行本服务条款过程中因其过错给账户带来损失，将向账户支付的补偿，总额不应超过账户已向POP海报管理软件支付的服务费用； POP海报管理软件不承担由此致使会员蒙受的其它方面的连带损失；\r\n（7）POP海报管理软件有权决定删除账户张贴的任何违反中国法律、法规、《POP海报管理软件服务协议》内容，或其他POP海报管理软件认为不可接受的内容。情节严重者，POP海报管理软件有权取消其账户资格。\r\n（8）POP海报管理软件服务由星澜数码为注册商户提供数据存储服务，数据归属星澜数码所有，商家注册使用本服务时即表明授权星澜数码使用所存储数据，星澜数码有权在此数据基础上进行大数据分析，提供增值服务。");

            SetSubtitle("十一、 链接");
            SetBody("POP海报管理软件含有与其他软件的链接。POP海报管理软件软件与链接的软件有合作关系，但并不能控制这些软件及其所提供的资源，所以POP海报管理软件软件对链接软件上的内容、广告、服务、产品信息的真实有效性不负责任，并且对因链接软件上的内容、广告、服务、产品信息的失实而造成的损失不负任何法律责任。");

            SetSubtitle("十二、 对所收集信息的声明");
            SetBody("（1）如果您希望成为POP海报管理软件的账户，您必须注册并提供相应的信息。当您在注册成为账户时，POP海报管理软件需要收集您的公司名、姓名、Email、电话等信息。当您浏览POP海报管理软件时，服务器会自动收集您的IP地址，此IP地址只被计算机用来向您发送相关的页面 , 帮助您监控非授权登陆。\r\n（2）POP海报管理软件有权审核发布或删除账户提交的信息。所有的账户对其发布信息的准确性、完整性、即时性、合法性都独立承担所有责任，POP海报管理软件会尽可能检查账户提交的信息，但并不能完全保证信息的准确性和合法性，同时也不承担由此引至的任何法律责任。POP海报管理软件在任何情况下均不就因本软件、本软件的服务或本协议而产生或与之有关的利润损失或任何特别、间接或后果性的损害（无论以何种方式产生，包括疏忽）承担任何责任。\r\n（3）任何未经授权的复制或未经许可的基于POP海报管理软件的商业行为，POP海报管理软件将保留追究其法律责任的权利。");

            SetSubtitle("十三、最终解释权");
            SetBody("星澜数码有限公司对POP海报管理软件保有任何活动、限制等的最终解释权。");

            SetSubtitle("十四、 版权声明");
            SetBody("POP海报管理软件的所有内容版权属星澜数码有限公司所有，严禁未经星澜数码有限公司书面许可的任何形式的部分或全部拷贝使用。版权所有翻版必究。");

            SetSubtitle("十五、责任免除");
            SetBody("（1）星澜数码有限公司及其代理商对“服务”及其内容的有效性 、正确性 、质量 、稳定性 、可靠性、及时性、适用性、真实性、实用性、准确性或完整性 等均不作任何陈述、承诺或保证；\r\n（2）账户理解并接受任何信息资料的传输取决于账户自己并由其承担系统受损或资料丢失的所有风险和责任；\r\n（3）POP海报管理软件对账户之间的商业进程不作任何明示或暗示的承诺与保证；\r\n（4）POP海报管理软件、员工、所有者及代理对账户使用POP海报管理软件上公布的信息而造成的损失或伤害以及账户相信POP海报管理软件上公布的信息内容而做出的决定或采取的行动不负责任；\r\n（5）POP海报管理软件、员工、所有者及代理对账户使用或无法使用POP海报管理软件的服务而造成的直接的、间接的、偶尔的、特殊的或其他损害不负法律责任，即便事先被告知损害存在的可能性也是如此。");

            SetSubtitle("十六、争议的解决");
            SetBody("POP海报管理软件与账户任何一方未履行协议所规定的责任均视为违约，按《合同法》规定处理；如双方在此协议范围内发生纠纷，应尽量友好协商解决。此协议适用中华人民共和国法律。如与此协议有关的某一特定事项缺乏明确法律规定，则应参照通用的国际商业惯例和行业惯例。");
            // Trailing spaces keep right-aligned text off the box's right edge.
            SetEnd("星澜数码有限公司     ");
            SetEnd("2025年02月01日     ");
            // The box has ScrollBars set to None and starts at 596 px tall inside a 606 px panel.
            // A 4580 px height lets the whole text show, and the panel's AutoScroll supplies the
            // scrollbar.
            richTextBox1.Height = 4580;
        }

        /// <summary>
        /// Disposes the designer container only when disposing is true, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout in a 570×700 client area: the title is docked top at 40 px, the button bar is
        /// docked bottom at 54 px (y 646), and lblPanel fills the remaining 606 px. lblPanel is
        /// added first so it is docked last and takes only the leftover space. The two 130 px
        /// buttons at x 140 and 300 leave 140 px on each side with a 30 px gap between them.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblBottom = new Panel();
            this.textBox1 = new TextBox();
            this.btnCancel = new LabelEx();
            this.btnConfirm = new LabelEx();
            this.lblPanel = new Panel();
            this.richTextBox1 = new RichTextBoxEx();
            this.lblTitle = new TitleEx();
            this.lblBottom.SuspendLayout();
            this.lblPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBottom
            // 
            this.lblBottom.BackColor = Color.Transparent;
            this.lblBottom.Controls.Add(this.textBox1);
            this.lblBottom.Controls.Add(this.btnCancel);
            this.lblBottom.Controls.Add(this.btnConfirm);
            this.lblBottom.Dock = DockStyle.Bottom;
            this.lblBottom.Location = new Point(0, 646);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new Size(570, 54);
            this.lblBottom.TabIndex = 0;
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(488, 22);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(0, 26);
            this.textBox1.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel._BackColor = Color.Transparent;
            this.btnCancel._Border = 1;
            this.btnCancel._BorderColor = Color.FromArgb(228, 228, 228);
            this.btnCancel._Radius = 10;
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = Color.FromArgb(134, 134, 134);
            this.btnCancel.Location = new Point(140, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(130, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.TextAlign = ContentAlignment.MiddleCenter;
            this.btnCancel.Click += new EventHandler(this.BtnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = Color.FromArgb(101, 133, 243);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = Color.FromArgb(101, 133, 243);
            this.btnConfirm._Radius = 10;
            this.btnConfirm.BackColor = Color.Transparent;
            this.btnConfirm.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = Color.White;
            this.btnConfirm.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnConfirm.Location = new Point(300, 10);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new Size(130, 34);
            this.btnConfirm.TabIndex = 2;
            this.btnConfirm.Text = "同意";
            this.btnConfirm.TextAlign = ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new EventHandler(this.BtnConfirm_Click);
            // 
            // lblPanel
            // 
            this.lblPanel.AutoScroll = true;
            this.lblPanel.BackColor = Color.Transparent;
            this.lblPanel.Controls.Add(this.richTextBox1);
            this.lblPanel.Dock = DockStyle.Fill;
            this.lblPanel.Location = new Point(0, 40);
            this.lblPanel.Name = "lblPanel";
            this.lblPanel.Padding = new Padding(10, 10, 0, 10);
            this.lblPanel.Size = new Size(570, 606);
            this.lblPanel.TabIndex = 1;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = Color.White;
            this.richTextBox1.BorderStyle = BorderStyle.None;
            this.richTextBox1.Location = new Point(10, 10);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new Size(539, 596);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.White;
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblTitle.Image = new Bitmap(1, 1);
            this.lblTitle.Location = new Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(570, 40);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TabStop = false;
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FrmAgreement
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(570, 700);
            this.Controls.Add(this.lblPanel);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblBottom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAgreement";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "用户服务协议";
            this.Load += new EventHandler(this.FrmAgreement_Load);
            this.lblBottom.ResumeLayout(false);
            this.lblBottom.PerformLayout();
            this.lblPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

/*
 * UserControl that hosts a GroupBox docked to fill it, which serves as the designer-editable
 * InnerPanel and tracks whether it was modified. Each constructor builds the GroupBox in
 * InitializeComponent and only then creates a ModifiedControlHelper from this control and the box.
 * ControlModified keeps its state in the helper and raises ControlChanged only when set to true.
 * The box's caption is built from CustomText through Wordbook whenever Title is assigned.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using CSDictionary;

namespace CSGUIControls
{
    /// <summary>
    /// Links the control to CSGroupBoxDesigner, which exposes InnerPanel for editing at design
    /// time.
    /// </summary>
    [DesignerAttribute(typeof(CSGroupBoxDesigner))]
    public class CSGroupBox : UserControl, IModifiedControl
    {
        private System.Windows.Forms.GroupBox groupBox;

        #region 内部メソッド
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        //インスタンス初期化メソッド。
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(333, 202);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            // 
            // CSGroupBox
            // 
            this.Controls.Add(this.groupBox);
            this.Name = "CSGroupBox";
            this.Size = new System.Drawing.Size(333, 202);
            this.ResumeLayout(false);
        }
        #endregion

        #endregion
        #region コンストラクタ

        /// <summary>
        /// InitializeComponent assigns a new Container over this one, so the container that Dispose
        /// releases is the later one.
        /// </summary>
        private System.ComponentModel.IContainer components = new System.ComponentModel.Container();
        public CSGroupBox()
        {
            // このフォームのデザイナがフォーム要素を追加します。
            InitializeComponent();
            // groupBox exists only after InitializeComponent, so the helper must be created after
            // that call.
            helper = new ModifiedControlHelper(this, groupBox);
        }

        //Constructor. Adds desinger support for custom container.
        public CSGroupBox(System.ComponentModel.IContainer container)
        {

            container.Add(this);
            InitializeComponent();
            helper = new ModifiedControlHelper(this, groupBox);
        }

        #endregion

        #region IModifiedControl実装

        /// <summary>
        /// IModifiedControlインターフェイス実装。
        /// 制御受け渡し
        /// </summary>
        public event System.EventHandler ControlChanged;

        /// <summary>
        /// IModifiedControlインターフェイス実装
        /// getter,制御定義状態。
        /// setter(true)変更,ControlChangedイベント発火
        /// setter(false)変更のみ
        /// </summary>
        public bool ControlModified
        {
            get
            {
                return this.helper.ControlModified;
            }
            set
            {
                // The state is stored before the event is raised, so handlers read the new value;
                // assigning false only stores it.
                this.helper.ControlModified = value;
                if (value)
                {
                    if (this.ControlChanged != null)
                    {
                        // The event args are null, so handlers must not dereference them.
                        this.ControlChanged.Invoke(this, null);
                    }
                }
            }
        }

        private readonly ModifiedControlHelper helper;
        #endregion

        //グルーピング対象のコントロール名称(グループボックスbox上に書かれる文字)を定義するカスタムプロパティ。
        #region カスタムプロパティ

        private string customText = "undefined";

        public string CustomText
        {
            get
            {
                return this.customText;
            }
            set
            {
                this.customText = value;
            }
        }

        public string Title
        {
            get
            {
                return this.groupBox.Text;
            }
            // The assigned value is not used; the caption is looked up from customText each time,
            // so set CustomText before assigning Title.
            set
            {
                Wordbook dict = Wordbook.getInstance();
                this.groupBox.Text = dict.GetDictionaryText(this.customText);
            }
        }

        /// <summary>
        /// Content serialization makes the designer write out the group box's contents, such as its
        /// child controls, instead of the reference itself.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Control InnerPanel
        {
            get
            {
                return this.groupBox;
            }
            set
            {
                // Any Control that is not a GroupBox makes this cast throw InvalidCastException.
                this.groupBox = (GroupBox)value;
            }
        }
        #endregion
    }
}

/*
 * Designer half of the watch-list dialog. It builds a grid whose columns bind through
 * DataPropertyName to the G_* properties of the watch-list items. It also creates controls for
 * adding a code, manual and timed refresh, three font-color pickers with sample labels, and a
 * registration link. Each control's event is wired to a handler in the form's code-behind. The
 * refresh timer starts enabled with a one-second tick, so its handler runs from load onward.
 */
namespace stock
{
    partial class Form2
    {
        /// <summary>
        /// Used the first time the form is shown: the result of GetRNum is compared with registry
        /// subkey names to decide whether the software counts as registered.
        /// </summary>
        private SoftReg softReg = new SoftReg();

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.choose_item = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.now_price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.increase_rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.increase_value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.set_top_price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.set_base_price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cost_price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.position_num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.total_increase_rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.total_increase_value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.del_it = new System.Windows.Forms.DataGridViewButtonColumn();
            this.REFLASH_BUTTON = new System.Windows.Forms.Button();
            this.auto_reflash_button = new System.Windows.Forms.Button();
            this.auto_ref_time = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ref_timer = new System.Windows.Forms.Timer(this.components);
            this.set_color_button = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.set_up_color = new System.Windows.Forms.Button();
            this.set_down_color = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "股票代码：";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(74, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 21);
            this.textBox1.TabIndex = 1;
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(192, 10);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "添加";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AutoGenerateColumns = true;
            this.dataGridView1.AllowUserToAddRows = false;        
            this.dataGridView1.AllowUserToDeleteRows = false; 
            this.dataGridView1.AllowUserToResizeColumns = false;  
            this.dataGridView1.AllowUserToResizeRows = false;        
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeight = 29;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.choose_item,
            this.code,
            this.name,
            this.now_price,
            this.increase_rate,
            this.increase_value,
            this.cost_price,
            this.position_num,
            this.total_increase_rate,
            this.total_increase_value,
            this.set_top_price,
            this.set_base_price,
            this.del_it});
            this.dataGridView1.Location = new System.Drawing.Point(5, 39);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 51;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.Size = new System.Drawing.Size(971, 275);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView1.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dataGridView1_RowPrePaint);
            // 
            // choose_item
            // 
            this.choose_item.DataPropertyName = "G_IS_CHECK";
            this.choose_item.FalseValue = "false";
            this.choose_item.HeaderText = "";
            this.choose_item.MinimumWidth = 6;
            this.choose_item.Name = "choose_item";
            this.choose_item.TrueValue = "true";
            this.choose_item.Width = 20;
            // 
            // code
            // 
            this.code.DataPropertyName = "G_CODE";
            this.code.HeaderText = "代码";
            this.code.MinimumWidth = 6;
            this.code.Name = "code";
            this.code.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.code.Width = 80;
            // 
            // name
            // 
            this.name.DataPropertyName = "G_NAME";
            this.name.HeaderText = "名称";
            this.name.MinimumWidth = 6;
            this.name.Name = "name";
            this.name.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.name.Width = 80;
            // 
            // now_price
            // 
            this.now_price.DataPropertyName = "G_NOW_PRICE";
            this.now_price.HeaderText = "最新价";
            this.now_price.MinimumWidth = 6;
            this.now_price.Name = "now_price";
            this.now_price.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.now_price.Width = 80;
            // 
            // increase_rate
            // 
            this.increase_rate.DataPropertyName = "G_INCREASE_RATE";
            this.increase_rate.HeaderText = "今日涨幅";
            this.increase_rate.MinimumWidth = 6;
            this.increase_rate.Name = "increase_rate";
            this.increase_rate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.increase_rate.Width = 80;
            // 
            // increase_value
            // 
            this.increase_value.DataPropertyName = "G_INCREASE_VALUE";
            this.increase_value.HeaderText = "今日涨跌";
            this.increase_value.MinimumWidth = 6;
            this.increase_value.Name = "increase_value";
            this.increase_value.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.increase_value.Width = 80;
            // 
            // cost_price
            // 
            this.cost_price.DataPropertyName = "G_COST_PRICE";
            this.cost_price.HeaderText = "成本价";
            this.cost_price.MinimumWidth = 6;
            this.cost_price.Name = "cost_price";
            this.cost_price.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cost_price.Width = 80;
            // 
            // position_num
            // 
            this.position_num.DataPropertyName = "G_POSITION_NUM";
            this.position_num.HeaderText = "持仓数量";
            this.position_num.MinimumWidth = 6;
            this.position_num.Name = "position_num";
            this.position_num.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.position_num.Width = 80;
            // 
            // total_increase_rate
            // 
            this.total_increase_rate.DataPropertyName = "G_TOTAL_INCREASE_RATE";
            this.total_increase_rate.HeaderText = "总涨幅";
            this.total_increase_rate.MinimumWidth = 6;
            this.total_increase_rate.Name = "total_increase_rate";
            this.total_increase_rate.Width = 80;
            // 
            // total_increase_value
            // 
            this.total_increase_value.DataPropertyName = "G_TOTAL_INCREASE_VALUE";
            this.total_increase_value.HeaderText = "总涨跌";
            this.total_increase_value.MinimumWidth = 6;
            this.total_increase_value.Name = "total_increase_value";
            this.total_increase_value.Width = 80;
            // 
            // set_top_price
            // 
            this.set_top_price.DataPropertyName = "G_SET_MAX_VALUE";
            this.set_top_price.HeaderText = "上限";
            this.set_top_price.MaxInputLength = 6;
            this.set_top_price.MinimumWidth = 6;
            this.set_top_price.Name = "set_top_price";
            this.set_top_price.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.set_top_price.ToolTipText = "输入期望价格";
            this.set_top_price.Width = 80;
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            // 
            // set_base_price
            // 
            this.set_base_price.DataPropertyName = "G_SET_MIN_VALUE";
            this.set_base_price.HeaderText = "下限";
            this.set_base_price.MaxInputLength = 6;
            this.set_base_price.MinimumWidth = 6;
            this.set_base_price.Name = "set_base_price";
            this.set_base_price.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.set_base_price.ToolTipText = "输入期望价格";
            this.set_base_price.Width = 80;
            // 
            // del_it
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.del_it.DefaultCellStyle = dataGridViewCellStyle3;
            this.del_it.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.del_it.HeaderText = "删除";
            this.del_it.MinimumWidth = 6;
            this.del_it.Name = "del_it";
            this.del_it.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.del_it.Text = "删除";
            this.del_it.UseColumnTextForButtonValue = true;
            this.del_it.Width = 72;
            // 
            // REFLASH_BUTTON
            // 
            this.REFLASH_BUTTON.Location = new System.Drawing.Point(273, 9);
            this.REFLASH_BUTTON.Name = "REFLASH_BUTTON";
            this.REFLASH_BUTTON.Size = new System.Drawing.Size(70, 24);
            this.REFLASH_BUTTON.TabIndex = 4;
            this.REFLASH_BUTTON.Text = "手动刷新";
            this.REFLASH_BUTTON.UseVisualStyleBackColor = true;
            this.REFLASH_BUTTON.Click += new System.EventHandler(this.REFLASH_BUTTON_Click);
            // 
            // auto_reflash_button
            // 
            this.auto_reflash_button.Location = new System.Drawing.Point(461, 10);
            this.auto_reflash_button.Name = "auto_reflash_button";
            this.auto_reflash_button.Size = new System.Drawing.Size(74, 24);
            this.auto_reflash_button.TabIndex = 5;
            this.auto_reflash_button.Text = "自动刷新";
            this.auto_reflash_button.UseVisualStyleBackColor = true;
            this.auto_reflash_button.Click += new System.EventHandler(this.auto_reflash_button_Click);
            // 
            // auto_ref_time
            // 
            this.auto_ref_time.Location = new System.Drawing.Point(588, 12);
            this.auto_ref_time.Name = "auto_ref_time";
            this.auto_ref_time.Size = new System.Drawing.Size(31, 21);
            this.auto_ref_time.TabIndex = 6;
            this.auto_ref_time.Text = "1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(625, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "秒";
            // 
            // ref_timer
            // 
            this.ref_timer.Enabled = true;
            this.ref_timer.Interval = 1000;
            this.ref_timer.Tick += new System.EventHandler(this.ref_timer_Tick);
            // 
            // set_color_button
            // 
            this.set_color_button.Location = new System.Drawing.Point(5, 320);
            this.set_color_button.Name = "set_color_button";
            this.set_color_button.Size = new System.Drawing.Size(141, 21);
            this.set_color_button.TabIndex = 8;
            this.set_color_button.Text = "设置默认显示字体颜色";
            this.set_color_button.UseVisualStyleBackColor = true;
            this.set_color_button.Click += new System.EventHandler(this.set_color_button_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(152, 324);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(179, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "sz000002：99.99(10.00%  9.99)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(152, 351);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(179, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "sz000002：99.99(10.00%  9.99)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(152, 378);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(179, 12);
            this.label5.TabIndex = 11;
            this.label5.Text = "sz000002：99.99(10.00%  9.99)";
            // 
            // set_up_color
            // 
            this.set_up_color.Location = new System.Drawing.Point(5, 347);
            this.set_up_color.Name = "set_up_color";
            this.set_up_color.Size = new System.Drawing.Size(141, 21);
            this.set_up_color.TabIndex = 12;
            this.set_up_color.Text = "设置上限预警字体颜色";
            this.set_up_color.UseVisualStyleBackColor = true;
            this.set_up_color.Click += new System.EventHandler(this.set_up_color_Click);
            // 
            // set_down_color
            // 
            this.set_down_color.Location = new System.Drawing.Point(5, 374);
            this.set_down_color.Name = "set_down_color";
            this.set_down_color.Size = new System.Drawing.Size(141, 21);
            this.set_down_color.TabIndex = 13;
            this.set_down_color.Text = "设置下限预警字体颜色";
            this.set_down_color.UseVisualStyleBackColor = true;
            this.set_down_color.Click += new System.EventHandler(this.set_down_color_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(708, 383);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(233, 12);
            this.linkLabel1.TabIndex = 14;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "软件尚未注册，注册后不限次数，点击注册";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(541, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 15;
            this.label6.Text = "频率：";
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 401);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.set_down_color);
            this.Controls.Add(this.set_up_color);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.set_color_button);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.auto_ref_time);
            this.Controls.Add(this.auto_reflash_button);
            this.Controls.Add(this.REFLASH_BUTTON);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "自选股列表";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form2_FormClosed);
            this.Load += new System.EventHandler(this.Form2_Load);
            this.Shown += new System.EventHandler(this.Form2_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridView dataGridView1;
        /// <summary>
        /// Bound to G_IS_CHECK; on close, the handler reads this column's edited value as the text
        /// "True" to copy the tick back into the list.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn choose_item;
        private System.Windows.Forms.DataGridViewTextBoxColumn code;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn now_price;
        private System.Windows.Forms.DataGridViewTextBoxColumn increase_rate;
        private System.Windows.Forms.DataGridViewTextBoxColumn increase_value;
        private System.Windows.Forms.DataGridViewTextBoxColumn set_top_price;
        private System.Windows.Forms.DataGridViewTextBoxColumn set_base_price;
        private System.Windows.Forms.DataGridViewTextBoxColumn cost_price;
        private System.Windows.Forms.DataGridViewTextBoxColumn position_num;
        private System.Windows.Forms.DataGridViewTextBoxColumn total_increase_rate;
        private System.Windows.Forms.DataGridViewTextBoxColumn total_increase_value;
        /// <summary>
        /// Every button shows the column text, and the click handler deletes a row when the clicked
        /// cell's value equals that text.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn del_it;
        private System.Windows.Forms.Button REFLASH_BUTTON;
        private System.Windows.Forms.Button auto_reflash_button;
        private System.Windows.Forms.TextBox auto_ref_time;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer ref_timer;
        private System.Windows.Forms.Button set_color_button;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button set_up_color;
        private System.Windows.Forms.Button set_down_color;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label6;
    }
}

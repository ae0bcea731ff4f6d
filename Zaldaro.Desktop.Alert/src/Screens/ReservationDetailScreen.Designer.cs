namespace Zaldaro.Desktop.Alert.Screens
{
    partial class ReservationDetailScreen
    {
        /// <summary>
        /// Gerekli tasarımcı değişkeni.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbxCustomer;
        private System.Windows.Forms.GroupBox gbxReservation;
        private System.Windows.Forms.Button btnApprove;
        private System.Windows.Forms.Button btnReject;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.TextBox txtCustomer;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblReservationDate;
        private System.Windows.Forms.Label lblReservationDateTitle;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.Label lblNumberOfPeopleTitle;
        private System.Windows.Forms.Label lblReservationTimeTitle;
        private System.Windows.Forms.Label lblReservationTime;
        private System.Windows.Forms.Label lblNumberOfPeople;
        private System.Windows.Forms.Button btnPrint;

        /// <summary>
        /// Kullanılan tüm kaynakları temizleyin.
        /// </summary>
        /// <param name="disposing">yönetilen kaynaklar dispose edilmeliyse doğru; aksi halde yanlış.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Tasarımcı desteği için gerekli metot - bu metodun 
        /// içeriğini kod düzenleyici ile değiştirmeyin.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxCustomer = new System.Windows.Forms.GroupBox();
            this.txtCustomer = new System.Windows.Forms.TextBox();
            this.gbxReservation = new System.Windows.Forms.GroupBox();
            this.lblNumberOfPeople = new System.Windows.Forms.Label();
            this.lblNotes = new System.Windows.Forms.Label();
            this.lblNumberOfPeopleTitle = new System.Windows.Forms.Label();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.btnApprove = new System.Windows.Forms.Button();
            this.btnReject = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblReservationDate = new System.Windows.Forms.Label();
            this.lblReservationDateTitle = new System.Windows.Forms.Label();
            this.lblReservationTimeTitle = new System.Windows.Forms.Label();
            this.lblReservationTime = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.gbxCustomer.SuspendLayout();
            this.gbxReservation.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxCustomer
            // 
            this.gbxCustomer.Controls.Add(this.txtCustomer);
            this.gbxCustomer.Location = new System.Drawing.Point(12, 62);
            this.gbxCustomer.Name = "gbxCustomer";
            this.gbxCustomer.Size = new System.Drawing.Size(235, 120);
            this.gbxCustomer.TabIndex = 0;
            this.gbxCustomer.TabStop = false;
            this.gbxCustomer.Text = "Müşteri";
            // 
            // txtCustomer
            // 
            this.txtCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtCustomer.Location = new System.Drawing.Point(7, 20);
            this.txtCustomer.Multiline = true;
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.ReadOnly = true;
            this.txtCustomer.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCustomer.Size = new System.Drawing.Size(222, 94);
            this.txtCustomer.TabIndex = 0;
            // 
            // gbxReservation
            // 
            this.gbxReservation.Controls.Add(this.lblNumberOfPeople);
            this.gbxReservation.Controls.Add(this.lblNotes);
            this.gbxReservation.Controls.Add(this.lblNumberOfPeopleTitle);
            this.gbxReservation.Controls.Add(this.txtNotes);
            this.gbxReservation.Location = new System.Drawing.Point(255, 12);
            this.gbxReservation.Name = "gbxReservation";
            this.gbxReservation.Size = new System.Drawing.Size(372, 170);
            this.gbxReservation.TabIndex = 1;
            this.gbxReservation.TabStop = false;
            this.gbxReservation.Text = "Rezervasyon";
            // 
            // lblNumberOfPeople
            // 
            this.lblNumberOfPeople.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblNumberOfPeople.Location = new System.Drawing.Point(96, 24);
            this.lblNumberOfPeople.Name = "lblNumberOfPeople";
            this.lblNumberOfPeople.Size = new System.Drawing.Size(40, 13);
            this.lblNumberOfPeople.TabIndex = 15;
            this.lblNumberOfPeople.Text = "0";
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.Location = new System.Drawing.Point(6, 54);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(27, 13);
            this.lblNotes.TabIndex = 2;
            this.lblNotes.Text = "Not:";
            // 
            // lblNumberOfPeopleTitle
            // 
            this.lblNumberOfPeopleTitle.AutoSize = true;
            this.lblNumberOfPeopleTitle.Location = new System.Drawing.Point(6, 24);
            this.lblNumberOfPeopleTitle.Name = "lblNumberOfPeopleTitle";
            this.lblNumberOfPeopleTitle.Size = new System.Drawing.Size(56, 13);
            this.lblNumberOfPeopleTitle.TabIndex = 1;
            this.lblNumberOfPeopleTitle.Text = "Kişi Sayısı:";
            // 
            // txtNotes
            // 
            this.txtNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtNotes.Location = new System.Drawing.Point(7, 70);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ReadOnly = true;
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(359, 94);
            this.txtNotes.TabIndex = 0;
            // 
            // btnApprove
            // 
            this.btnApprove.Location = new System.Drawing.Point(390, 197);
            this.btnApprove.Name = "btnApprove";
            this.btnApprove.Size = new System.Drawing.Size(75, 33);
            this.btnApprove.TabIndex = 6;
            this.btnApprove.Text = "Onayla";
            this.btnApprove.UseVisualStyleBackColor = true;
            this.btnApprove.Visible = false;
            this.btnApprove.Click += new System.EventHandler(this.btnApprove_Click);
            // 
            // btnReject
            // 
            this.btnReject.Location = new System.Drawing.Point(471, 197);
            this.btnReject.Name = "btnReject";
            this.btnReject.Size = new System.Drawing.Size(75, 33);
            this.btnReject.TabIndex = 7;
            this.btnReject.Text = "Reddet";
            this.btnReject.UseVisualStyleBackColor = true;
            this.btnReject.Visible = false;
            this.btnReject.Click += new System.EventHandler(this.btnReject_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(552, 197);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 33);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Kapat";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblReservationDate
            // 
            this.lblReservationDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblReservationDate.Location = new System.Drawing.Point(120, 12);
            this.lblReservationDate.Name = "lblReservationDate";
            this.lblReservationDate.Size = new System.Drawing.Size(128, 13);
            this.lblReservationDate.TabIndex = 12;
            this.lblReservationDate.Text = "01.01.2000";
            // 
            // lblReservationDateTitle
            // 
            this.lblReservationDateTitle.AutoSize = true;
            this.lblReservationDateTitle.Location = new System.Drawing.Point(13, 12);
            this.lblReservationDateTitle.Name = "lblReservationDateTitle";
            this.lblReservationDateTitle.Size = new System.Drawing.Size(101, 13);
            this.lblReservationDateTitle.TabIndex = 11;
            this.lblReservationDateTitle.Text = "Rezervasyon Tarihi:";
            // 
            // lblReservationTimeTitle
            // 
            this.lblReservationTimeTitle.AutoSize = true;
            this.lblReservationTimeTitle.Location = new System.Drawing.Point(13, 36);
            this.lblReservationTimeTitle.Name = "lblReservationTimeTitle";
            this.lblReservationTimeTitle.Size = new System.Drawing.Size(99, 13);
            this.lblReservationTimeTitle.TabIndex = 13;
            this.lblReservationTimeTitle.Text = "Rezervasyon Saati:";
            // 
            // lblReservationTime
            // 
            this.lblReservationTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblReservationTime.Location = new System.Drawing.Point(120, 36);
            this.lblReservationTime.Name = "lblReservationTime";
            this.lblReservationTime.Size = new System.Drawing.Size(128, 13);
            this.lblReservationTime.TabIndex = 14;
            this.lblReservationTime.Text = "00:00";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(19, 197);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 33);
            this.btnPrint.TabIndex = 15;
            this.btnPrint.Text = "Yazdır";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // ReservationDetailScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 243);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.lblReservationTime);
            this.Controls.Add(this.lblReservationTimeTitle);
            this.Controls.Add(this.lblReservationDate);
            this.Controls.Add(this.lblReservationDateTitle);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnReject);
            this.Controls.Add(this.btnApprove);
            this.Controls.Add(this.gbxReservation);
            this.Controls.Add(this.gbxCustomer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReservationDetailScreen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rezervasyon Detayı";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReservationDetailScreen_FormClosed);
            this.Shown += new System.EventHandler(this.ReservationDetailScreen_Shown);
            this.gbxCustomer.ResumeLayout(false);
            this.gbxCustomer.PerformLayout();
            this.gbxReservation.ResumeLayout(false);
            this.gbxReservation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

/*
 * Shows a log list fetched from the API as a three-column table of date/time, order number and
 * content. The constructor picks DPI or font auto-scaling from a global setting. The Load handler
 * awaits InitializeForm, which builds the columns and fills the rows only when the response
 * resultCode is "1". On closing, the form sets the AlramLog property of the WaitOrdering object it
 * was given to null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanvero.POS.Data.Entity;
using Lanvero.POS.Helper;

namespace Lanvero.POS.Forms
{
    public class AlramDialog : Form
    {
        /// <summary>
        /// The WaitOrdering object from the constructor; its AlramLog property is cleared when this
        /// form closes.
        /// </summary>
        WaitOrdering waitOrdering { get; set; }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView listView_log;

        public AlramDialog(WaitOrdering waitOrdering)
        {
            InitializeComponent();

            this.waitOrdering = waitOrdering;

            // Only the exact string "Dpi" selects DPI scaling; any other value, null included,
            // falls back to font scaling on a 7x12 base.
            if (MSingleton.ScaleMode == "Dpi")
            {
                this.AutoScaleDimensions = new System.Drawing.SizeF(96, 96);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            }
            else
            {
                this.AutoScaleDimensions = new System.Drawing.SizeF(7, 12);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            }

        }

        /// <summary>
        /// Returns early if the list view is missing; any resultCode other than "1" leaves the list
        /// with columns but no rows.
        /// </summary>
        public async Task InitializeForm()
        {
            if (listView_log == null)
                return;

            listView_log.View = View.Details;
            listView_log.Columns.Add("날짜/시간", 120, HorizontalAlignment.Left);
            listView_log.Columns.Add("주문번호", 180, HorizontalAlignment.Left);
            listView_log.Columns.Add("내용", 500, HorizontalAlignment.Left);
            ImageList imageList = new ImageList();
            // ListView sizes its rows to the small image height, so a 1-pixel-wide image of height
            // 34 gives 34-pixel rows.
            imageList.ImageSize = new Size(1, 34); // ListView row height
            listView_log.SmallImageList = imageList;

            var log_response = await MSingleton.ApiRequest.cmk109_alram_log_list();
            if(log_response.data.resultCode == "1")
            {
                listView_log.Items.Clear();

                for (int i = 0; i < log_response.data.list.Count; i++)
                {
                    var row = new ListViewItem(log_response.data.list[i].pal_regdate);
                    // Without this, the per-subitem fonts set below would be ignored.
                    row.UseItemStyleForSubItems = false;
                    row.SubItems.Add(log_response.data.list[i].od_num);
                    row.SubItems.Add(log_response.data.list[i].pal_log);
                    row.SubItems[ 1].Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold);
                    row.SubItems[ 2].Font = new System.Drawing.Font("굴림", 14F, System.Drawing.FontStyle.Regular);
                    listView_log.Items.Add(row);
                }
            }
        }

        private async void AlramDialog_Load(object sender, EventArgs e)
        {
            await InitializeForm();
        }

        private void AlramDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            waitOrdering.AlramLog = null;
            
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlramDialog));
            this.listView_log = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // listView_log
            // 
            this.listView_log.FullRowSelect = true;
            this.listView_log.GridLines = true;
            this.listView_log.HideSelection = false;
            this.listView_log.Location = new System.Drawing.Point(13, 13);
            this.listView_log.Name = "listView_log";
            this.listView_log.Size = new System.Drawing.Size(640, 320);
            this.listView_log.TabIndex = 0;
            this.listView_log.UseCompatibleStateImageBehavior = false;
            // 
            // AlramDialog
            // 
            this.ClientSize = new System.Drawing.Size(667, 345);
            this.Controls.Add(this.listView_log);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AlramDialog";
            this.Text = "주문 기록";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AlramDialog_FormClosing);
            this.Load += new System.EventHandler(this.AlramDialog_Load);
            this.ResumeLayout(false);
        }
    }
}

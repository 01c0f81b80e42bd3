/*
 * Once a second the form pings an address and adds each result line to the top of a multiline text
 * box, so the newest round always shows first. FrmPing_Load creates the timer, and the timer
 * drives SetPingResult. The shared counter icount numbers each round, chooses which host to ping
 * and stops the timer after round 40. OnClosed stops and disposes the timer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Client.BELROBEX.Controls;
using Client.BELROBEX.BLL;
using Client.BELROBEX.Common;
using XFrame.Util;
using System.Threading;
using System.Timers;
using System.Net.NetworkInformation;

namespace Client.BELROBEX.Forms
{
    public class FrmPing : Form
    {
        private System.Windows.Forms.TextBox txtPing;
        private System.Timers.Timer t;
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPing));
            this.txtPing = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtPing
            // 
            this.txtPing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPing.Location = new System.Drawing.Point(0, 0);
            this.txtPing.Multiline = true;
            this.txtPing.Name = "txtPing";
            this.txtPing.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtPing.Size = new System.Drawing.Size(357, 351);
            this.txtPing.TabIndex = 0;
            // 
            // FrmPing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(357, 351);
            this.Controls.Add(this.txtPing);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPing";
            this.Text = "网络监测";
            this.Load += new System.EventHandler(this.FrmPing_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FrmPing()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Counts every round SetPingResult handles, including failed pings and exceptions, so the
        /// numbering and the stop condition advance no matter how a round ends.
        /// </summary>
        int icount = 0;
        private void FrmPing_Load(object sender, EventArgs e)
        {
            // SynchronizingObject marshals Elapsed onto the form's thread, so SetPingResult runs
            // on the UI thread.
            this.t = new System.Timers.Timer(1000);
            t.SynchronizingObject = this;
            t.Elapsed += new ElapsedEventHandler(SetPingResult);
            // With AutoReset true, Elapsed fires every 1000 ms until Enabled is set to false.
            t.AutoReset = true;
            t.Enabled = true;
        }

        private void SetPingResult(object sender, EventArgs e)
        {
            try
            {
                // Rounds 0 to 19 test the local stack, and rounds 20 and later test the remote
                // host of appSetting Ping.Host.
                string ip = icount < 20 ? "127.0.0.1" : System.Configuration.ConfigurationManager.AppSettings["Ping.Host"];
                PingReply packet = FrmHelper.Ping(ip);
                if (packet.Status == IPStatus.Success)
                {
                    // The round number is argument {4} but comes first in the line, padded by "00"
                    // (round 7 prints as "07."). The old text is trimmed and placed after the new
                    // line, so the newest reply is on top.
                    this.txtPing.Text = string.Format("{4}.来自 {0} 的回复：字节={1} 时间={2} TTL={3}\r\n", ip,packet.Buffer.Length, packet.RoundtripTime, packet.Options.Ttl, icount.ToString("00")) + this.txtPing.Text.Trim();
                }
                else
                {
                    this.txtPing.Text = string.Format("{0}.{1}",icount.ToString("00"), packet.Status.ToString()+"\r\n") + this.txtPing.Text;
                }
                icount++;
                // Handling round 40 raises icount to 41 and stops the timer, so rounds 00 through
                // 40 run, 41 in total.
                if (icount > 40)
                {
                    // The sender of Elapsed is the timer that raised it, which is the same timer
                    // as the field t.
                    System.Timers.Timer t = sender as System.Timers.Timer;
                    t.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // An error in a single ping is logged and still counts as a round.
                Loger.WriteErrorLog(ex.Message, ex);
                icount++;
                if (icount > 40)
                {
                    this.t.Enabled = false;
                }
            }
        }
        protected override void OnClosed(EventArgs e)
        {
            // t is only assigned in FrmPing_Load.
            if (t != null)
            {
                t.Enabled = false;
                t.Dispose();
            }
            base.OnClosed(e);
        }
    }
}

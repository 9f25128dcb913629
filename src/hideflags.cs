/*
 * A borderless, always-on-top dialog that shows six flags as check boxes and packs them into one
 * integer, giving each box its own power of two from 1 to 32. The constructor unpacks a starting
 * value into the boxes. The Done button is wired up when the form loads; it sums the ticked boxes
 * into returnValue and closes the form. Dragging the form's background moves it, since it has no
 * title bar.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace HideFlags
{
    public class HideFlags : Form
    {
        /// <summary>
        /// Set only by Done_Click, to a value from 0 to 63.
        /// </summary>
        public int returnValue;

        private System.ComponentModel.IContainer components = null;
        private CheckBox ench;
        private CheckBox destroy;
        private CheckBox place;
        private CheckBox others;
        private CheckBox atrributes;
        private CheckBox unbreakable;
        private Button done;
        private Label text;

        /// <summary>
        /// A left press sent with HT_CAPTION is handled as if it landed on the title bar.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1, HT_CAPTION = 0x2;

        [DllImport("user32.dll")]
        public static extern int SendMessage
        (
            IntPtr hWnd,
            int Msg,
            int wParam,
            int lParam
        );

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        
        public HideFlags(int initValue)
        {
            InitializeComponent();

            // Decodes highest bit first so each subtraction leaves only lower bits; 37 sets Others,
            // Unbreakable and Enchantments. Bits above 32 have no box, so they are dropped first.
            initValue %= 64;
            // In C# a negative value stays negative after %, so no box gets checked for it.
            if (initValue >= 32)
            {
                initValue -= 32;
                others.Checked = true;
            }
            if (initValue >= 16)
            {
                initValue -= 16;
                place.Checked = true;
            }
            if (initValue >= 8)
            {
                initValue -= 8;
                destroy.Checked = true;
            }
            if (initValue >= 4)
            {
                initValue -= 4;
                unbreakable.Checked = true;
            }
            if (initValue >= 2)
            {
                initValue -= 2;
                atrributes.Checked = true;
            }
            // After the subtractions above, only 0 or 1 can be left.
            if (initValue == 1)
            {
                ench.Checked = true;
            }
        }

        private void Form_Onload(object sender, EventArgs e)
        {
            // This is the only place Done is hooked up, so Done_Click runs only after Load has
            // fired.
            done.Click += new System.EventHandler(Done_Click);
        }

        /// <summary>
        /// Sums the ticked boxes into returnValue; e.g. Enchantments plus Unbreakable gives 5.
        /// </summary>
        private void Done_Click(object sender, EventArgs e)
        {
            returnValue = 0;
            if (ench.Checked)
                returnValue++;
            if (atrributes.Checked)
                returnValue += 2;
            if (unbreakable.Checked)
                returnValue += 4;
            if (destroy.Checked)
                returnValue += 8;
            if (place.Checked)
                returnValue += 16;
            if (others.Checked)
                returnValue += 32;
            Close();
        }

        private void _MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Letting go of the mouse capture allows the caption-press message to start the
                // window's own move loop.
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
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
            this.ench = new System.Windows.Forms.CheckBox();
            this.destroy = new System.Windows.Forms.CheckBox();
            this.place = new System.Windows.Forms.CheckBox();
            this.others = new System.Windows.Forms.CheckBox();
            this.atrributes = new System.Windows.Forms.CheckBox();
            this.unbreakable = new System.Windows.Forms.CheckBox();
            this.done = new System.Windows.Forms.Button();
            this.text = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ench
            // 
            this.ench.AutoSize = true;
            this.ench.Location = new System.Drawing.Point(9, 32);
            this.ench.Name = "ench";
            this.ench.Size = new System.Drawing.Size(94, 17);
            this.ench.TabIndex = 0;
            this.ench.Text = "Enchantments";
            this.ench.UseVisualStyleBackColor = true;
            // 
            // destroy
            // 
            this.destroy.AutoSize = true;
            this.destroy.Location = new System.Drawing.Point(139, 32);
            this.destroy.Name = "destroy";
            this.destroy.Size = new System.Drawing.Size(81, 17);
            this.destroy.TabIndex = 1;
            this.destroy.Text = "CanDestroy";
            this.destroy.UseVisualStyleBackColor = true;
            // 
            // place
            // 
            this.place.AutoSize = true;
            this.place.Location = new System.Drawing.Point(139, 56);
            this.place.Name = "place";
            this.place.Size = new System.Drawing.Size(86, 17);
            this.place.TabIndex = 2;
            this.place.Text = "CanPlaceOn";
            this.place.UseVisualStyleBackColor = true;
            // 
            // others
            // 
            this.others.AutoSize = true;
            this.others.Location = new System.Drawing.Point(139, 80);
            this.others.Name = "others";
            this.others.Size = new System.Drawing.Size(57, 17);
            this.others.TabIndex = 3;
            this.others.Text = "Others";
            this.others.UseVisualStyleBackColor = true;
            // 
            // atrributes
            // 
            this.atrributes.AutoSize = true;
            this.atrributes.Location = new System.Drawing.Point(9, 56);
            this.atrributes.Name = "atrributes";
            this.atrributes.Size = new System.Drawing.Size(115, 17);
            this.atrributes.TabIndex = 4;
            this.atrributes.Text = "Attributes Modifiers";
            this.atrributes.UseVisualStyleBackColor = true;
            // 
            // unbreakable
            // 
            this.unbreakable.AutoSize = true;
            this.unbreakable.Location = new System.Drawing.Point(9, 80);
            this.unbreakable.Name = "unbreakable";
            this.unbreakable.Size = new System.Drawing.Size(87, 17);
            this.unbreakable.TabIndex = 5;
            this.unbreakable.Text = "Unbreakable";
            this.unbreakable.UseVisualStyleBackColor = true;
            // 
            // done
            // 
            this.done.Location = new System.Drawing.Point(85, 103);
            this.done.Name = "done";
            this.done.Size = new System.Drawing.Size(75, 23);
            this.done.TabIndex = 6;
            this.done.Text = "Done";
            this.done.UseVisualStyleBackColor = true;
            // 
            // text
            // 
            this.text.AutoSize = true;
            this.text.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.text.Location = new System.Drawing.Point(81, 9);
            this.text.Name = "text";
            this.text.Size = new System.Drawing.Size(90, 20);
            this.text.TabIndex = 7;
            this.text.Text = "Hide these:";
            this.text.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HideFlags
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(243, 132);
            this.Controls.Add(this.text);
            this.Controls.Add(this.done);
            this.Controls.Add(this.unbreakable);
            this.Controls.Add(this.atrributes);
            this.Controls.Add(this.others);
            this.Controls.Add(this.place);
            this.Controls.Add(this.destroy);
            this.Controls.Add(this.ench);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HideFlags";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form_Onload);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this._MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

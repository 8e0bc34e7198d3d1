using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace CustomBar
{
    public class CustomBar : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected float actVal=0;
        protected float min = 0;
        protected float max = 100;

		/// <summary>
		/// Constructs a new UC progress bar.
		/// </summary>
        public CustomBar()
        {
			// intializes components from designer code
            InitializeComponent();
			// makes the progress bar a little cooler by default
            this.ForeColor = SystemColors.Highlight;
        }

        /// <summary>
        /// Gets or sets the current value of the progress bar. Should be between the minimum and
        /// maximum values. If a value is given beyond these, it is clamped to the nearest bound.
        /// </summary>
        public float Value
        {
            get { return actVal; }
            set
            {
                // Clamping happens only here. Changing Minimum or Maximum later leaves actVal as
                // it is.
                if (value < min) //if the given values are too low/high, make it the min/max
                    value = min;
                else if (value > max)
                    value = max;
                actVal = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the lower bound of the progress bar.
        /// </summary>
        public float Minimum
        {
            get { return min; }
            set
            {
                // This keeps Minimum strictly below Maximum. For example, with a maximum of 100,
                // setting Minimum to 150 stores 99.
                if (value >= max) //make sure minimum doesn't go above maximum
                    value = max-1; //automatically one below
                min = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the upper bound of the progress bar.
        /// </summary>
        public float Maximum
        {
            get { return max; }
            set
            {
                // This keeps Maximum strictly above Minimum. For example, with a minimum of 0,
                // setting Maximum to -5 stores 1.
                if (value <= min) //make sure maximum doesn't go under minimum
                    value = min + 1; //automatically one above
                max = value;
                this.Invalidate();
            }
        }
		
		/// <summary>
        /// Paints the UserControl
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
			// sets cool progress bar colour
            Brush brush = new SolidBrush(ForeColor);
			//get absolute difference between minimum and maximum
            float rangeSpace = Math.Abs(max - min);
            int zero = (int)(this.Width * -min / rangeSpace);
            // Only an exact 0 draws the one-pixel line.
            if (actVal == 0) //just draw little line if the value is at 0
            {
                e.Graphics.FillRectangle(brush, zero, 0, 1, this.Height);
            }
            else if (actVal > 0)
            {
				//take proportion of value in range * width of control (can't change height)
                int draw = (int)(actVal / (max - min) * this.Width);
                e.Graphics.FillRectangle(brush, zero, 0, draw, this.Height);
            }
            else if (actVal < 0)
            {
				//same as above but start at other zero and take negative because can't
				//draw of negative size (for some reason)
                int draw = (int)(Math.Abs(actVal) / (max - min) * this.Width);
                // The start is shifted left by the length, so the rectangle keeps a positive
                // width.
                e.Graphics.FillRectangle(brush, zero - draw, 0, draw, this.Height);
            }
            brush.Dispose(); //clean up GDI resources
        }

        private void Pbar_SizeChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }
        
        #region Component Designer generated code

        /// <summary>
        /// Disposes the Custom Bar.
        /// </summary>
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
            this.SuspendLayout();
            // 
            // Pbar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DoubleBuffered = true;
            this.Name = "Pbar";
            this.Size = new System.Drawing.Size(235, 37);
            this.SizeChanged += new System.EventHandler(this.Pbar_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

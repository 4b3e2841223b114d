using System.ComponentModel;
using StringResources;

namespace App.Startup
{
    /// <summary>
    /// Draws used capacity as a bar split by two limits, with the labels under it placed at those
    /// limits. All values share one scale: a value equal to Capacity spans the full bar width.
    /// </summary>
    public class CapacityBar : System.Windows.Forms.UserControl
    {
        private int m_curPer;

        private int m_minPer;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label PreText;

        private System.Windows.Forms.Label MiddleUserText;

        private System.Windows.Forms.Label LeftUserText;

        private System.Windows.Forms.Label RightUserText;

        /// <summary>
        /// Paired getters and setters: each value setter calls Invalidate so the bar repaints with
        /// the new value. The mark and end text setters call it too, so the paint places the
        /// resized label again; the start text stays at the left edge and relies on the label
        /// redrawing itself.
        /// </summary>
        public int GetSecondLimit()
        {
            return m_onePer;
        }

        public void SetSecondLimit(int value)
        {
            m_onePer = value;
            Invalidate();
        }

        public int GetCapacity()
        {
            return m_twePer;
        }

        public void SetCapacity(int value)
        {
            m_twePer = value;
            Invalidate();
        }

        public int GetFirstLimit()
        {
            return m_maxPer;
        }

        public void SetFirstLimit(int value)
        {
            m_maxPer = value;
            Invalidate();
        }

        public int GetValue()
        {
            return m_curPer;
        }

        public void SetValue(int value)
        {
            m_curPer = value;
            Invalidate();
        }

        public int GetReserved()
        {
            return m_minPer;
        }

        public void SetReserved(int value)
        {
            m_minPer = value;
            Invalidate();
        }

        public string GetStartText()
        {
            return PreText.Text;
        }

        public void SetStartText(string value)
        {
            PreText.Text = value;
        }

        public string GetFirstMarkText()
        {
            return LeftUserText.Text;
        }

        public void SetFirstMarkText(string value)
        {
            LeftUserText.Text = value;
            Invalidate();
        }

        public string GetSecondMarkText()
        {
            return MiddleUserText.Text;
        }

        public void SetSecondMarkText(string value)
        {
            MiddleUserText.Text = value;
            Invalidate();
        }

        public string GetEndText()
        {
            return RightUserText.Text;
        }

        public void SetEndText(string value)
        {
            RightUserText.Text = value;
            Invalidate();
        }

        /// <summary>
        /// Defaults put the first limit at 88 and the second at 100 on a scale of 112, so the full
        /// bar is Capacity and the second limit lies short of the right edge.
        /// </summary>
        private int m_onePer = 100;

        private int m_twePer = 112;

        private int m_maxPer = 88;

        private int m_margin = 2;

        public CapacityBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Paint handler: it lays out the labels on every paint, then draws the background and
        /// fills the segments in order, so later fills cover earlier ones.
        /// </summary>
        private void AdvProgressBar_Paint(object @object, System.Windows.Forms.PaintEventArgs paintEvent)
        {
            System.Drawing.Rectangle clientRectangle = ClientRectangle;
            int width = clientRectangle.Width;
            int height = clientRectangle.Height;
            int height2 = PreText.Height;
            // Pixel positions of the two limits. With width 580 and the defaults: 88/112*580 = 455
            // and 100/112*580 = 517.
            int num = Calc(m_maxPer, m_twePer, width);
            int num2 = Calc(m_onePer, m_twePer, width);
            PreText.Left = 0;
            // Labels sit on a strip along the bottom as tall as PreText, and the bar takes the
            // height above it.
            PreText.Top = height - height2;
            // Mark labels are centred on their limit lines. The end label is right-aligned so it
            // stays inside the control.
            LeftUserText.Left = num - LeftUserText.Width / 2;
            LeftUserText.Top = height - height2;
            MiddleUserText.Left = num2 - MiddleUserText.Width / 2;
            MiddleUserText.Top = height - height2;
            RightUserText.Left = width - RightUserText.Width;
            RightUserText.Top = height - height2;
            int num3 = m_margin;
            int num4 = m_margin;
            // The bar is inset by the margin on each side, which matches the width of the outline
            // pen drawn around it.
            int width2 = width - m_margin * 2;
            int num5 = height - height2 - m_margin * 2;
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(num3, num4, width2, num5);
            DrawBackground(rect, paintEvent.Graphics);
            // Up to the first limit only the green segment is drawn. Between the limits it is
            // green plus yellow, and past the second limit red is added too. Each earlier segment
            // is drawn at its full length.
            if (m_curPer <= m_maxPer)
            {
                DrawMaxPerPanel(m_curPer, rect, paintEvent.Graphics);
            }
            else if (m_curPer > m_maxPer && m_curPer <= m_onePer)
            {
                DrawMaxPerPanel(m_maxPer, rect, paintEvent.Graphics);
                DrawOnePerPanel(m_curPer, rect, paintEvent.Graphics);
            }
            else
            {
                DrawMaxPerPanel(m_maxPer, rect, paintEvent.Graphics);
                DrawOnePerPanel(m_onePer, rect, paintEvent.Graphics);
                DrawTwePerPanel(m_curPer, rect, paintEvent.Graphics);
            }
            // The reserved part is painted last in gray from the left, so it covers the start of
            // whatever segments are under it. Zero or less skips it.
            if (m_minPer > 0)
            {
                DrawMinPerPanel(m_minPer, rect, paintEvent.Graphics);
            }
        }

        /// <summary>
        /// The first limit is drawn as a dashed line and the second as a solid one. The pen is as
        /// wide as the margin.
        /// </summary>
        private void DrawBackground(System.Drawing.Rectangle rect, System.Drawing.Graphics g)
        {
            int top = rect.Top;
            int left = rect.Left;
            int width = rect.Width;
            int height = rect.Height;
            int num = Calc(m_maxPer, m_twePer, width);
            int num2 = Calc(m_onePer, m_twePer, width);
            System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.LightGray);
            g.FillRectangle(brush, rect);
            System.Drawing.Rectangle rect2 = new System.Drawing.Rectangle(left, top, width, height);
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black, m_margin);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            g.DrawRectangle(pen, rect2);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            g.DrawLine(pen, new System.Drawing.Point(left + num, top), new System.Drawing.Point(left + num, top + height));
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            g.DrawLine(pen, new System.Drawing.Point(left + num2, top), new System.Drawing.Point(left + num2, top + height));
            pen.Dispose();
            brush.Dispose();
        }

        private void DrawMaxPerPanel(int per, System.Drawing.Rectangle rect, System.Drawing.Graphics g)
        {
            int top = rect.Top;
            int left = rect.Left;
            int width = rect.Width;
            int height = rect.Height;
            int num = Calc(m_maxPer, m_twePer, width);
            int num2 = Calc(per, m_twePer, width);
            // Green stops two margins short of the first-limit line so the dashed line stays
            // visible.
            if (num2 > num - m_margin * 2)
            {
                num2 = num - m_margin * 2;
            }
            System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.LightGreen);
            System.Drawing.Rectangle rect2 = new System.Drawing.Rectangle(left + m_margin, top + m_margin, num2, height - m_margin * 2);
            g.FillRectangle(brush, rect2);
            brush.Dispose();
        }

        private void DrawOnePerPanel(int per, System.Drawing.Rectangle rect, System.Drawing.Graphics g)
        {
            int top = rect.Top;
            int left = rect.Left;
            int width = rect.Width;
            int height = rect.Height;
            int num = Calc(m_maxPer, m_twePer, width);
            int num2 = Calc(m_onePer, m_twePer, width);
            // The yellow width is the part of the value past the first limit. It starts just right
            // of the first-limit line and is capped to end before the second-limit line.
            int num3 = Calc(per - m_maxPer, m_twePer, width);
            if (num3 > num2 - num - m_margin * 2)
            {
                num3 = num2 - num - m_margin * 2;
            }
            System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.LightYellow);
            System.Drawing.Rectangle rect2 = new System.Drawing.Rectangle(left + num + m_margin, top + m_margin, num3, height - m_margin * 2);
            g.FillRectangle(brush, rect2);
            brush.Dispose();
        }

        private void DrawTwePerPanel(int per, System.Drawing.Rectangle rect, System.Drawing.Graphics g)
        {
            // Values past Capacity are clamped so the red segment never runs past the bar's right
            // edge.
            if (per > m_twePer)
            {
                per = m_twePer;
            }
            int top = rect.Top;
            int left = rect.Left;
            int width = rect.Width;
            int height = rect.Height;
            int num = Calc(m_onePer, m_twePer, width);
            // Red covers the part of the value past the second limit, capped to the space left up
            // to the right inset.
            int num2 = Calc(per - m_onePer, m_twePer, width);
            if (num2 > width - num - m_margin * 2)
            {
                num2 = width - num - m_margin * 2;
            }
            System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
            System.Drawing.Rectangle rect2 = new System.Drawing.Rectangle(left + num + m_margin, top + m_margin, num2, height - m_margin * 2);
            g.FillRectangle(brush, rect2);
            brush.Dispose();
        }

        private void DrawMinPerPanel(int per, System.Drawing.Rectangle rect, System.Drawing.Graphics g)
        {
            if (per > m_twePer)
            {
                per = m_twePer;
            }
            int top = rect.Top;
            int left = rect.Left;
            int width = rect.Width;
            int height = rect.Height;
            int num = Calc(per, m_twePer, width);
            if (num > width - m_margin * 2)
            {
                num = width - m_margin * 2;
            }
            System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Gray);
            System.Drawing.Rectangle rect2 = new System.Drawing.Rectangle(left + m_margin, top + m_margin, num, height - m_margin * 2);
            g.FillRectangle(brush, rect2);
            brush.Dispose();
        }

        /// <summary>
        /// Scales value/maxValue onto a pixel length, truncating toward zero. A maxValue of zero
        /// makes the division give Infinity or NaN before the cast, so Capacity must stay positive.
        /// </summary>
        private int Calc(int value, int maxValue, int pixel)
        {
            return (int)((double)value / (double)maxValue * (double)pixel);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            PreText = new System.Windows.Forms.Label();
            MiddleUserText = new System.Windows.Forms.Label();
            LeftUserText = new System.Windows.Forms.Label();
            RightUserText = new System.Windows.Forms.Label();
            SuspendLayout();
            PreText.AutoSize = true;
            PreText.Location = new System.Drawing.Point(3, 201);
            PreText.Name = StringTable.GetString38();
            PreText.Size = new System.Drawing.Size(11, 12);
            PreText.TabIndex = 0;
            PreText.Text = StringTable.GetString39();
            MiddleUserText.AutoSize = true;
            MiddleUserText.Location = new System.Drawing.Point(380, 200);
            MiddleUserText.Name = StringTable.GetString40();
            MiddleUserText.Size = new System.Drawing.Size(29, 12);
            MiddleUserText.TabIndex = 1;
            MiddleUserText.Text = StringTable.GetString41();
            LeftUserText.AutoSize = true;
            LeftUserText.Location = new System.Drawing.Point(267, 200);
            LeftUserText.Name = StringTable.GetString42();
            LeftUserText.Size = new System.Drawing.Size(23, 12);
            LeftUserText.TabIndex = 3;
            LeftUserText.Text = StringTable.GetString43();
            RightUserText.AutoSize = true;
            RightUserText.Location = new System.Drawing.Point(560, 200);
            RightUserText.Name = StringTable.GetString44();
            RightUserText.Size = new System.Drawing.Size(17, 12);
            RightUserText.TabIndex = 4;
            RightUserText.Text = StringTable.GetString45();
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(RightUserText);
            base.Controls.Add(LeftUserText);
            base.Controls.Add(MiddleUserText);
            base.Controls.Add(PreText);
            base.Name = StringTable.GetString46();
            base.Size = new System.Drawing.Size(580, 213);
            base.Paint += new System.Windows.Forms.PaintEventHandler(AdvProgressBar_Paint);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

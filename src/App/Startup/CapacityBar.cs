/*
 * Draws a horizontal usage bar for an amount measured against a capacity. Two limit marks split
 * the bar into green, yellow and red zones, and an optional gray reserved fill is drawn on top.
 * The setters only store values and invalidate, and all layout and drawing happen in the Paint
 * handler. That handler places the four labels on a bottom strip, draws the background with the
 * mark lines, then the zone panels chosen by where the value falls, and the reserved panel last.
 * Every x position comes from Calc, which scales an amount against m_capacity to pixels, so the
 * limits, value and reserved amount share one unit.
 */
using System.ComponentModel;
using StringResources;

namespace App.Startup
{
    /// <summary>
    /// Designed at 580 by 213 pixels, with the limits defaulting to 88 and 100 against a capacity
    /// of 112.
    /// </summary>
    public class CapacityBar : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Amount to show. It is compared with the two limits to choose which panels are drawn, and
        /// it is clamped to the capacity only inside the red panel.
        /// </summary>
        private int m_value;

        /// <summary>
        /// Amount drawn in gray from the bar's left edge over the zone panels; zero or less draws
        /// nothing.
        /// </summary>
        private int m_reserved;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label StartText;

        private System.Windows.Forms.Label SecondMarkText;

        private System.Windows.Forms.Label FirstMarkText;

        private System.Windows.Forms.Label EndText;

        /// <summary>
        /// Paired getters and setters: each value setter calls Invalidate so the bar repaints with
        /// the new value. The mark and end text setters call it too, so the paint places the
        /// resized label again; the start text stays at the left edge and relies on the label
        /// redrawing itself.
        /// </summary>
        public int GetSecondLimit()
        {
            return m_secondLimit;
        }

        public void SetSecondLimit(int value)
        {
            m_secondLimit = value;
            Invalidate();
        }

        public int GetCapacity()
        {
            return m_capacity;
        }

        public void SetCapacity(int value)
        {
            m_capacity = value;
            Invalidate();
        }

        public int GetFirstLimit()
        {
            return m_firstLimit;
        }

        public void SetFirstLimit(int value)
        {
            m_firstLimit = value;
            Invalidate();
        }

        public int GetValue()
        {
            return m_value;
        }

        public void SetValue(int value)
        {
            m_value = value;
            Invalidate();
        }

        public int GetReserved()
        {
            return m_reserved;
        }

        public void SetReserved(int value)
        {
            m_reserved = value;
            Invalidate();
        }

        public string GetStartText()
        {
            return StartText.Text;
        }

        public void SetStartText(string value)
        {
            StartText.Text = value;
        }

        public string GetFirstMarkText()
        {
            return FirstMarkText.Text;
        }

        public void SetFirstMarkText(string value)
        {
            FirstMarkText.Text = value;
            Invalidate();
        }

        public string GetSecondMarkText()
        {
            return SecondMarkText.Text;
        }

        public void SetSecondMarkText(string value)
        {
            SecondMarkText.Text = value;
            Invalidate();
        }

        public string GetEndText()
        {
            return EndText.Text;
        }

        public void SetEndText(string value)
        {
            EndText.Text = value;
            Invalidate();
        }

        /// <summary>
        /// With the defaults 100, 112 and 88 and the 576-pixel bar of the designed size, the first
        /// mark falls at 452 and the second at 514 within the bar.
        /// </summary>
        private int m_secondLimit = 100;

        private int m_capacity = 112;

        private int m_firstLimit = 88;

        /// <summary>
        /// Inset of the bar inside the control and of each panel inside the bar; it is also the pen
        /// width for the outline and mark lines.
        /// </summary>
        private int m_margin = 2;

        /// <summary>
        /// InitializeComponent creates the labels and attaches CapacityBar_Paint, so no bar is
        /// drawn until it has run.
        /// </summary>
        public CapacityBar()
        {
            InitializeComponent();
        }

        private void CapacityBar_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.Rectangle clientRectangle = ClientRectangle;
            int width = clientRectangle.Width;
            int height = clientRectangle.Height;
            int labelHeight = StartText.Height;
            // Label centers use the full client width: at 580 pixels, 88 of 112 gives 455 and 100
            // of 112 gives 517.
            int firstX = Calc(m_firstLimit, m_capacity, width);
            int secondX = Calc(m_secondLimit, m_capacity, width);
            StartText.Left = 0;
            // Labels sit on a strip along the bottom as tall as StartText, and the bar takes the
            // height above it.
            StartText.Top = height - labelHeight;
            // Each mark label is centered on its mark by shifting left half its own width, so a
            // resized text stays centered after the next paint; EndText is right-aligned to the
            // control edge.
            FirstMarkText.Left = firstX - FirstMarkText.Width / 2;
            FirstMarkText.Top = height - labelHeight;
            SecondMarkText.Left = secondX - SecondMarkText.Width / 2;
            SecondMarkText.Top = height - labelHeight;
            EndText.Left = width - EndText.Width;
            EndText.Top = height - labelHeight;
            // The bar is inset by the margin on every side. At 580 by 213 with 12-pixel labels it
            // is 576 by 197 at (2, 2).
            int barWidth = width - m_margin * 2;
            int barHeight = height - labelHeight - m_margin * 2;
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(m_margin, m_margin, barWidth, barHeight);
            DrawBackground(rect, e.Graphics);
            // Each lower zone is filled up to its own limit before the next zone starts. A value
            // of 95 draws green up to 88 and yellow for the part from 88 to 95. Above the second
            // limit, all three zones appear.
            if (m_value <= m_firstLimit)
            {
                DrawGreenPanel(m_value, rect, e.Graphics);
            }
            else if (m_value > m_firstLimit && m_value <= m_secondLimit)
            {
                DrawGreenPanel(m_firstLimit, rect, e.Graphics);
                DrawYellowPanel(m_value, rect, e.Graphics);
            }
            else
            {
                DrawGreenPanel(m_firstLimit, rect, e.Graphics);
                DrawYellowPanel(m_secondLimit, rect, e.Graphics);
                DrawRedPanel(m_value, rect, e.Graphics);
            }
            // Drawn after the zones so the gray covers them from the left.
            if (m_reserved > 0)
            {
                DrawReservedPanel(m_reserved, rect, e.Graphics);
            }
        }

        /// <summary>
        /// Fills the bar light gray and outlines it. It then draws the first limit as a dashed line
        /// and the second as a solid one, each at the bar's left plus Calc on the bar width.
        /// </summary>
        private void DrawBackground(System.Drawing.Rectangle rect, System.Drawing.Graphics g)
        {
            int top = rect.Top;
            int left = rect.Left;
            int width = rect.Width;
            int height = rect.Height;
            int firstX = Calc(m_firstLimit, m_capacity, width);
            int secondX = Calc(m_secondLimit, m_capacity, width);
            System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.LightGray);
            g.FillRectangle(brush, rect);
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black, m_margin);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            g.DrawRectangle(pen, rect);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            g.DrawLine(pen, new System.Drawing.Point(left + firstX, top), new System.Drawing.Point(left + firstX, top + height));
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            g.DrawLine(pen, new System.Drawing.Point(left + secondX, top), new System.Drawing.Point(left + secondX, top + height));
            pen.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// Fills from the bar's left, inset by the margin, for per scaled to the bar width, with
        /// the height being the bar height less twice the margin. The width is capped at the first
        /// mark minus twice the margin. On the 576 bar, per 50 gives 257 pixels, while per 88 gives
        /// 452 and is capped to 448.
        /// </summary>
        private void DrawGreenPanel(int per, System.Drawing.Rectangle rect, System.Drawing.Graphics g)
        {
            int top = rect.Top;
            int left = rect.Left;
            int width = rect.Width;
            int height = rect.Height;
            int firstX = Calc(m_firstLimit, m_capacity, width);
            int fillWidth = Calc(per, m_capacity, width);
            if (fillWidth > firstX - m_margin * 2)
            {
                fillWidth = firstX - m_margin * 2;
            }
            System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.LightGreen);
            System.Drawing.Rectangle fill = new System.Drawing.Rectangle(left + m_margin, top + m_margin, fillWidth, height - m_margin * 2);
            g.FillRectangle(brush, fill);
            brush.Dispose();
        }

        /// <summary>
        /// Starts just right of the first mark and grows by the amount above the first limit,
        /// capped short of the second mark. For per 95, Calc(7, 112, 576) = 36 pixels starting at x
        /// 456, against a cap of 514 − 452 − 4 = 58.
        /// </summary>
        private void DrawYellowPanel(int per, System.Drawing.Rectangle rect, System.Drawing.Graphics g)
        {
            int top = rect.Top;
            int left = rect.Left;
            int width = rect.Width;
            int height = rect.Height;
            int firstX = Calc(m_firstLimit, m_capacity, width);
            int secondX = Calc(m_secondLimit, m_capacity, width);
            int fillWidth = Calc(per - m_firstLimit, m_capacity, width);
            if (fillWidth > secondX - firstX - m_margin * 2)
            {
                fillWidth = secondX - firstX - m_margin * 2;
            }
            System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.LightYellow);
            System.Drawing.Rectangle fill = new System.Drawing.Rectangle(left + firstX + m_margin, top + m_margin, fillWidth, height - m_margin * 2);
            g.FillRectangle(brush, fill);
            brush.Dispose();
        }

        /// <summary>
        /// Clamps per to the capacity first. It then fills from just right of the second mark by
        /// the amount above the second limit, capped at the bar's right inset. Per 120 becomes 112,
        /// Calc(12, 112, 576) = 61, capped to 576 − 514 − 4 = 58.
        /// </summary>
        private void DrawRedPanel(int per, System.Drawing.Rectangle rect, System.Drawing.Graphics g)
        {
            if (per > m_capacity)
            {
                per = m_capacity;
            }
            int top = rect.Top;
            int left = rect.Left;
            int width = rect.Width;
            int height = rect.Height;
            int secondX = Calc(m_secondLimit, m_capacity, width);
            int fillWidth = Calc(per - m_secondLimit, m_capacity, width);
            if (fillWidth > width - secondX - m_margin * 2)
            {
                fillWidth = width - secondX - m_margin * 2;
            }
            System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
            System.Drawing.Rectangle fill = new System.Drawing.Rectangle(left + secondX + m_margin, top + m_margin, fillWidth, height - m_margin * 2);
            g.FillRectangle(brush, fill);
            brush.Dispose();
        }

        /// <summary>
        /// Also clamps per to the capacity. It then fills from the left like the green panel but is
        /// capped only by the bar width less twice the margin, so it can cover all three zones.
        /// </summary>
        private void DrawReservedPanel(int per, System.Drawing.Rectangle rect, System.Drawing.Graphics g)
        {
            if (per > m_capacity)
            {
                per = m_capacity;
            }
            int top = rect.Top;
            int left = rect.Left;
            int width = rect.Width;
            int height = rect.Height;
            int fillWidth = Calc(per, m_capacity, width);
            if (fillWidth > width - m_margin * 2)
            {
                fillWidth = width - m_margin * 2;
            }
            System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Gray);
            System.Drawing.Rectangle fill = new System.Drawing.Rectangle(left + m_margin, top + m_margin, fillWidth, height - m_margin * 2);
            g.FillRectangle(brush, fill);
            brush.Dispose();
        }

        /// <summary>
        /// Scales value out of maxValue to pixels in double arithmetic and truncates toward zero on
        /// the cast. For example, Calc(88, 112, 576) = 452.57… becomes 452.
        /// </summary>
        private int Calc(int value, int maxValue, int pixel)
        {
            return (int)((double)value / maxValue * pixel);
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base control
        /// finish.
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
        /// The label locations set here are overwritten by the first paint, which derives the
        /// layout from the control's current size.
        /// </summary>
        private void InitializeComponent()
        {
            StartText = new System.Windows.Forms.Label();
            SecondMarkText = new System.Windows.Forms.Label();
            FirstMarkText = new System.Windows.Forms.Label();
            EndText = new System.Windows.Forms.Label();
            SuspendLayout();
            StartText.AutoSize = true;
            StartText.Location = new System.Drawing.Point(3, 201);
            StartText.Name = StringTable.GetString38();
            StartText.Size = new System.Drawing.Size(11, 12);
            StartText.TabIndex = 0;
            StartText.Text = StringTable.GetString39();
            SecondMarkText.AutoSize = true;
            SecondMarkText.Location = new System.Drawing.Point(380, 200);
            SecondMarkText.Name = StringTable.GetString40();
            SecondMarkText.Size = new System.Drawing.Size(29, 12);
            SecondMarkText.TabIndex = 1;
            SecondMarkText.Text = StringTable.GetString41();
            FirstMarkText.AutoSize = true;
            FirstMarkText.Location = new System.Drawing.Point(267, 200);
            FirstMarkText.Name = StringTable.GetString42();
            FirstMarkText.Size = new System.Drawing.Size(23, 12);
            FirstMarkText.TabIndex = 3;
            FirstMarkText.Text = StringTable.GetString43();
            EndText.AutoSize = true;
            EndText.Location = new System.Drawing.Point(560, 200);
            EndText.Name = StringTable.GetString44();
            EndText.Size = new System.Drawing.Size(17, 12);
            EndText.TabIndex = 4;
            EndText.Text = StringTable.GetString45();
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(EndText);
            base.Controls.Add(FirstMarkText);
            base.Controls.Add(SecondMarkText);
            base.Controls.Add(StartText);
            base.Name = StringTable.GetString46();
            base.Size = new System.Drawing.Size(580, 213);
            base.Paint += new System.Windows.Forms.PaintEventHandler(CapacityBar_Paint);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

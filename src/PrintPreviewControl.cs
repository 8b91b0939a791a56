/*
 * Draws a scaled sketch of how a map frame sits on a page and on printer paper. Callers set paper
 * and page sizes, the frame envelope, the image and the preview mode through setters that store
 * the value and repaint; sizes are divided by four on entry, and the frame envelope is divided by
 * four when drawn. In page-effect mode paper, page and frame share a bottom-left corner and are
 * shrunk, when too big, by the single smallest ratio SurePaperPageVisible and TuneSizeByRatio
 * find. In print-effect mode the page is tiled over as many sheets as needed,
 * SureAllPrintPaperVisible scales sheets, page and frame to fit, and red lines mark sheet borders.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ESRI.ArcGIS.Geometry;

namespace Alvono.CommonPlugCenter.LayoutDisplayPluginLib
{
    public class PrintPreviewControl : UserControl
    {
        /// <summary>
        /// Selects which paint branch runs; the two values are tested by separate if statements.
        /// </summary>
        private PrintPreviewType m_PrintPreviewType;
        /// <summary>
        /// Set by TuneSizeByRatio when the current paint had to shrink something, and cleared at
        /// the end of the page-effect paint.
        /// </summary>
        private bool m_HasTuned;
        /// <summary>
        /// Bottom-left anchor of the drawing, two pixels in from the left and bottom edges; shapes
        /// grow upward by subtracting their heights from its Y.
        /// </summary>
        private Point m_PaperPageLDPoint;

        private Image m_DrawImage;
        /// <summary>
        /// Paper and page sizes are kept at a quarter of the values callers pass in.
        /// </summary>
        private int m_PaperWidth;
        private int m_PaperHeight;
        private int m_PageWidth;
        private int m_PageHeight;
        /// <summary>
        /// Page-effect sizes after fit scaling; the envelope copy is cloned once and its fields
        /// rewritten on each tuning.
        /// </summary>
        private IEnvelope m_TunedFrameEnvelope;
        private double m_TunedPaperWidth;
        private double m_TunedPaperHeight;
        private double m_TunedPageWidth;
        private double m_TunedPageHeight;
        /// <summary>
        /// Ratio applied in the current pass; only a smaller ratio may replace it.
        /// </summary>
        private double m_TunedRatio;
        /// <summary>
        /// Print-effect values: the total extent of all tiled sheets, one sheet's extent, and the
        /// page and frame scaled by the same factor.
        /// </summary>
        private int m_WholePaperWidth;
        private int m_WholePaperHeight;
        private int m_PerPaperWidth;
        private int m_PerPaperHeight;
        private int m_RatioPageWidth;
        private int m_RatioPageHeight;
        private IEnvelope m_RatioFrameEnvelope;

        private System.ComponentModel.IContainer components;

        public PrintPreviewControl()
        {
            InitializeComponent();
            m_DrawImage = Resource1.PrintSampleImage;
            this.Paint += new PaintEventHandler(PrintPreviewControl_Paint);
        }

        public PrintPreviewType PrintPreviewType
        {
            set
            {
                m_PrintPreviewType = value;
                this.Invalidate(this.ClientRectangle);
            }
        }

        private bool m_StretchGraphicsWithPage;
        public bool StretchGraphicsWithPage
        {            
            set
            {
                m_StretchGraphicsWithPage = value;
                this.Invalidate(this.ClientRectangle);
            }
        }

        private IEnvelope m_FrameEnvelope;
        public IEnvelope FrameEnvelope
        {            
            set
            {
                m_FrameEnvelope = value;
                this.Invalidate(this.ClientRectangle);
            }
        }

        private bool m_ShowPrintEdge;
        public bool ShowPrintEdge
        {            
            set
            {
                m_ShowPrintEdge = value;
                this.Invalidate(this.ClientRectangle);
            }
        }

        public Image DrawImage
        {            
            set
            {
                m_DrawImage = value;
                this.Invalidate(this.ClientRectangle);
            }
        }

        /// <summary>
        /// Integer conversion truncates, so a 2100 by 2970 input stores 525 by 742.
        /// </summary>
        public void SetPaperSize(double width, double height)
        {
            m_PaperWidth = (int)(width / 4d);
            m_PaperHeight = (int)(height / 4d);
            this.Invalidate(this.ClientRectangle);
        }

        public void SetPageSize(double width, double height)
        {
            m_PageWidth = (int)(width / 4d);
            m_PageHeight = (int)(height / 4d);
            this.Invalidate(this.ClientRectangle);
        }

        public void SetPaperWidth(double width)
        {
            m_PaperWidth = (int)(width / 4d);
            this.Invalidate(this.ClientRectangle);
        }

        public void SetPaperHeight(double height)
        {
            m_PaperHeight = (int)(height / 4d);
            this.Invalidate(this.ClientRectangle);
        }

        public void SetPageWidth(double width)
        {
            m_PageWidth = (int)(width / 4d);
            this.Invalidate(this.ClientRectangle);
        }

        public void SetPageHeight(double height)
        {
            m_PageHeight = (int)(height / 4d);
            this.Invalidate(this.ClientRectangle);
        }

        void PrintPreviewControl_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (g == null)
            {
                return;
            }

            // Nothing is drawn until a frame envelope has been set, because both modes position
            // the image from it.
            if (m_FrameEnvelope == null)
            {
                return;
            }

            if (m_PrintPreviewType == PrintPreviewType.enumPrintPreviewTypePageEffect)
            {
                // The anchor is recomputed from the current height on each paint, so the drawing
                // follows resizes.
                m_PaperPageLDPoint = new Point(2, this.Height - 2);
                // May fill the tuned fields and set m_HasTuned when any size exceeds the control's
                // inner area.
                SurePaperPageVisible();
                                
                double tunedPaperWidth = 0d;
                double tunedPaperHeight = 0d;
                double tunedPageWidth = 0d;
                double tunedPageHeight = 0d;
                double tunedFrameEnvelopeWidth = 0d;
                double tunedFrameEnvelopeHeight = 0d;

                double tunedFrameEnvelopeXMin = 0d;
                double tunedFrameEnvelopeYMin = 0d;

                // Tuned sizes are used only if this pass shrank something; otherwise the stored
                // quarter-unit sizes are drawn as they are.
                if (m_HasTuned)
                {
                    tunedPaperWidth = m_TunedPaperWidth;
                    tunedPaperHeight = m_TunedPaperHeight;
                    tunedPageWidth = m_TunedPageWidth;
                    tunedPageHeight = m_TunedPageHeight;

                    tunedFrameEnvelopeWidth = m_TunedFrameEnvelope.Width;
                    tunedFrameEnvelopeHeight = m_TunedFrameEnvelope.Height;

                    tunedFrameEnvelopeXMin = m_TunedFrameEnvelope.XMin;
                    tunedFrameEnvelopeYMin = m_TunedFrameEnvelope.YMin;
                }
                else
                {
                    tunedPaperWidth = m_PaperWidth;
                    tunedPaperHeight = m_PaperHeight;
                    tunedPageWidth = m_PageWidth;
                    tunedPageHeight = m_PageHeight;

                    tunedFrameEnvelopeWidth = m_FrameEnvelope.Width;
                    tunedFrameEnvelopeHeight = m_FrameEnvelope.Height;

                    tunedFrameEnvelopeXMin = m_FrameEnvelope.XMin;
                    tunedFrameEnvelopeYMin = m_FrameEnvelope.YMin;
                }
 

                // The top edge is the anchor Y minus the height, so paper and page share the
                // bottom-left corner.
                g.FillRectangle(Brushes.White, new Rectangle(2, m_PaperPageLDPoint.Y - (int)tunedPaperHeight, (int)tunedPaperWidth, (int)tunedPaperHeight));
                g.FillRectangle(Brushes.White, new Rectangle(2, m_PaperPageLDPoint.Y - (int)tunedPageHeight, (int)tunedPageWidth, (int)tunedPageHeight));

                if (m_DrawImage != null && m_FrameEnvelope != null)
                {
                        // XMin and YMin are offsets from the bottom-left corner; the image's top
                        // is the anchor Y minus quartered YMin and quartered height. For YMin 40
                        // and height 200 with anchor Y 300, the top is 300 - 10 - 50 = 240.
                        Point drawPoint = new Point(m_PaperPageLDPoint.X + (int)(tunedFrameEnvelopeXMin / 4d), m_PaperPageLDPoint.Y - (int)(tunedFrameEnvelopeYMin / 4d) - (int)(tunedFrameEnvelopeHeight / 4d));
                        g.DrawImage(m_DrawImage, new Rectangle(drawPoint.X, drawPoint.Y, (int)(tunedFrameEnvelopeWidth / 4d), (int)(tunedFrameEnvelopeHeight / 4d)));
                }                

                // Outlines are drawn after the image so the red paper and black page borders stay
                // visible over it.
                g.DrawRectangle(Pens.Red, new Rectangle(2, m_PaperPageLDPoint.Y - (int)tunedPaperHeight, (int)tunedPaperWidth, (int)tunedPaperHeight));
                g.DrawRectangle(Pens.Black, new Rectangle(2, m_PaperPageLDPoint.Y - (int)tunedPageHeight, (int)tunedPageWidth, (int)tunedPageHeight));

                if (m_ShowPrintEdge)
                {
                    // The dashed edge lies one pixel outside the paper outline on every side.
                    Rectangle edgeRect = new Rectangle(1, m_PaperPageLDPoint.Y - (int)tunedPaperHeight-1, (int)tunedPaperWidth+2, (int)tunedPaperHeight+2);
                    Pen edgePen = new Pen(Color.DarkGray);
                    edgePen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                    g.DrawRectangle(edgePen, edgeRect);
                    edgePen.Dispose();
                }

                // Cleared so the next paint measures the fit from scratch; otherwise a control
                // that grows would keep the earlier, smaller ratio.
                m_HasTuned = false;
            }
            if (m_PrintPreviewType == PrintPreviewType.enumPrintPreviewTypePrintEffect)
            {
                int horizontalPaperCount = CalculateHorizontalPaperCount();
                int verticalPaperCount = CalculateVerticalPaperCount();
                // A zero count means a page or paper dimension is still zero, and nothing is
                // drawn.
                if (horizontalPaperCount == 0 || verticalPaperCount == 0)
                {
                    return;
                }

                // Must run before the drawing below, since it fills the whole-paper, per-sheet and
                // ratio fields this branch reads.
                SureAllPrintPaperVisible(horizontalPaperCount, verticalPaperCount);

                m_PaperPageLDPoint = new Point(2, this.Height - 2);
                Point drawPoint = new Point(m_PaperPageLDPoint.X + (int)(m_RatioFrameEnvelope.XMin / 4d), m_PaperPageLDPoint.Y - (int)(m_RatioFrameEnvelope.YMin / 4d) - (int)(m_RatioFrameEnvelope.Height / 4d));

                g.FillRectangle(Brushes.White, new Rectangle(2, m_PaperPageLDPoint.Y - m_WholePaperHeight, m_WholePaperWidth, m_WholePaperHeight));
                // The page area gets a mostly transparent white fill, alpha 50, over the white
                // paper.
                using (SolidBrush pageBrush = new SolidBrush(Color.FromArgb(50,255,255,255)))
                    g.FillRectangle(pageBrush, new Rectangle(2, m_PaperPageLDPoint.Y - m_RatioPageHeight, m_RatioPageWidth, m_RatioPageHeight));

                g.DrawImage(m_DrawImage, new Rectangle(drawPoint.X, drawPoint.Y, (int)(m_RatioFrameEnvelope.Width / 4d), (int)(m_RatioFrameEnvelope.Height / 4d)));
                g.DrawRectangle(Pens.Red, new Rectangle(2, m_PaperPageLDPoint.Y - m_WholePaperHeight, m_WholePaperWidth, m_WholePaperHeight));


                // Interior dividers only: starting at 1 and stopping before the count draws count
                // minus one lines, so 3 sheets across give 2 lines.
                for (int i = 1; i < horizontalPaperCount; i++)
                {
                    g.DrawLine(Pens.Red, new Point(2 + i * m_PerPaperWidth, this.Height - 2), new Point(2 + i * m_PerPaperWidth, m_PaperPageLDPoint.Y - m_WholePaperHeight));
                }
                for (int i = 1; i < verticalPaperCount; i++)
                {
                    // Horizontal dividers are stepped up from the bottom edge by one sheet height
                    // each.
                    g.DrawLine(Pens.Red, new Point(2, this.Height - 2 - i * m_PerPaperHeight), new Point(2 + m_WholePaperWidth, this.Height - 2 - i * m_PerPaperHeight));
                }

                // The page outline is drawn last so it sits on top of the sheet dividers.
                g.DrawRectangle(Pens.Black, new Rectangle(2, m_PaperPageLDPoint.Y - m_RatioPageHeight, m_RatioPageWidth, m_RatioPageHeight));
            }
        }

        /// <summary>
        /// Each check proposes a ratio that fits one dimension into the control minus two pixels
        /// per side, and TuneSizeByRatio keeps the smallest. For a control 404 wide and paper 800
        /// wide the ratio is 400 / 800 = 0.5.
        /// </summary>
        private void SurePaperPageVisible()
        {
            if (m_PaperWidth > (this.Width - 4))
            {
                double ratio = (double)(this.Width - 4) / (double)m_PaperWidth;
                TuneSizeByRatio(ratio);
            }
            if (m_PaperHeight > (this.Height - 4))
            {
                double ratio = (double)(this.Height - 4) / (double)m_PaperHeight;
                TuneSizeByRatio(ratio);
            }
            if (m_PageWidth > (this.Width - 4))
            {
                double ratio = (double)(this.Width - 4) / (double)m_PageWidth;
                TuneSizeByRatio(ratio);
            }
            if (m_PageHeight > (this.Height - 4))
            {
                double ratio = (double)(this.Height - 4) / (double)m_PageHeight;
                TuneSizeByRatio(ratio);
            }
        }

        private void TuneSizeByRatio(double ratio)
        {
            // A ratio no smaller than one already applied would loosen a tighter fit, so it is
            // ignored.
            if (m_HasTuned && ratio >= m_TunedRatio)
            {
                return;
            }
            m_TunedRatio = ratio;
            // All sizes are scaled from the untuned originals, not from earlier tuned values, so
            // ratios never compound; each result is truncated to a whole number.
            m_TunedPaperWidth = (int)(m_PaperWidth * ratio);
            m_TunedPaperHeight = (int)(m_PaperHeight * ratio);
            m_TunedPageWidth = (int)(m_PageWidth * ratio);
            m_TunedPageHeight = (int)(m_PageHeight * ratio);

            // Cloned once so tuning writes into the copy and leaves m_FrameEnvelope as set by the
            // caller.
            if (m_TunedFrameEnvelope == null)
            {
                m_TunedFrameEnvelope = (m_FrameEnvelope as ESRI.ArcGIS.esriSystem.IClone).Clone() as IEnvelope;
            }

            // Frame offsets and extents scale by the same ratio as paper and page, keeping the
            // frame's place on the page.
            m_TunedFrameEnvelope.XMin = m_FrameEnvelope.XMin * ratio;
            m_TunedFrameEnvelope.YMin = m_FrameEnvelope.YMin * ratio;
            m_TunedFrameEnvelope.Width = m_FrameEnvelope.Width * ratio;
            m_TunedFrameEnvelope.Height = m_FrameEnvelope.Height * ratio;

            m_HasTuned = true;            
        }

        /// <summary>
        /// Sheets needed across: page width over paper width, rounded up, so 525 over 200 gives
        /// ceiling(2.625) = 3; zero when either size is unset.
        /// </summary>
        private int CalculateHorizontalPaperCount()
        {
            if (m_PageWidth == 0 || m_PaperWidth == 0)
            {
                return 0;
            }
            return (int)Math.Ceiling(((double)m_PageWidth) / ((double)m_PaperWidth));
        }

        private int CalculateVerticalPaperCount()
        {
            if (m_PageHeight == 0 || m_PaperHeight == 0)
            {
                return 0;
            }
            return (int)Math.Ceiling(((double)m_PageHeight) / ((double)m_PaperHeight));
        }

        /// <summary>
        /// The whole extent starts as sheet size times count, then is shrunk to fit width and then
        /// height, each time keeping its aspect ratio.
        /// </summary>
        private void SureAllPrintPaperVisible(int horizontalPaperCount, int verticalPaperCount)
        {
            if (horizontalPaperCount == 0 || verticalPaperCount == 0)
            {
                return;
            }

            m_WholePaperWidth = m_PaperWidth * horizontalPaperCount;
            m_WholePaperHeight = m_PaperHeight * verticalPaperCount;

            if (m_WholePaperWidth > (this.Width - 4))
            {
                double ratio = (double)(this.Width - 4) / (double)m_WholePaperWidth;

                m_WholePaperWidth = (int)(m_WholePaperWidth * ratio);
                m_WholePaperHeight = (int)(m_WholePaperHeight * ratio);                
            }
            if (m_WholePaperHeight > (this.Height - 4))
            {
                double ratio = (double)(this.Height - 4) / (double)m_WholePaperHeight;

                m_WholePaperWidth = (int)(m_WholePaperWidth * ratio);
                m_WholePaperHeight = (int)(m_WholePaperHeight * ratio);
            }

            // Integer division gives each sheet's size, so up to count minus one pixels can be
            // lost at the far edge.
            m_PerPaperWidth = m_WholePaperWidth / horizontalPaperCount;
            m_PerPaperHeight = m_WholePaperHeight / verticalPaperCount;

            // One factor, taken from the width, scales page and frame to match the drawn sheets: 3
            // sheets of 200 in a 544-wide control fit to 540, 180 per sheet, factor 0.9.
            double ratioOutside= (double)m_PerPaperWidth / (double)m_PaperWidth;
            
            m_RatioPageWidth = (int)(m_PageWidth * ratioOutside);
            m_RatioPageHeight = (int)(m_PageHeight * ratioOutside);

            // Cloned once and then rewritten on every print-effect paint.
            if (m_RatioFrameEnvelope == null)
            {
                m_RatioFrameEnvelope = (m_FrameEnvelope as ESRI.ArcGIS.esriSystem.IClone).Clone() as IEnvelope;
            }

            m_RatioFrameEnvelope.XMin = m_FrameEnvelope.XMin * ratioOutside;
            m_RatioFrameEnvelope.YMin = m_FrameEnvelope.YMin * ratioOutside;            
            m_RatioFrameEnvelope.Width = m_FrameEnvelope.Width * ratioOutside;
            m_RatioFrameEnvelope.Height = m_FrameEnvelope.Height * ratioOutside;
        }

        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on an explicit Dispose, not during
            // finalization.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}

/*
 * Draws two sample curves on a custom-painted control: one supplied directly, and a second that is
 * rescaled to the first curve's peak and cut off where its trailing values stop changing.
 * AddSample1 and AddSample2 each replace their stored list with the given values, minus the
 * leading non-rising ones, and request a repaint. OnPaint then derives the rescaled second curve
 * from both stored lists and maps every point onto the client area. Both curves share one
 * horizontal scale, set by the longer of the two, while each is stretched vertically between its
 * own minimum and maximum.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NAudio.Wave;

namespace eLearning
{
    public class BoardPainter : UserControl
    {
        #region Fields

        /// <summary>
        /// Stored, already trimmed curve values; tsamples2 is never drawn directly, only through
        /// the rescaled copy that RegulateRecordedList builds from it.
        /// </summary>
        List<float> tsamples1 = new List<float>();
        List<float> tsamples2 = new List<float>();
        Pen foregroundPen1 = new Pen(Color.Blue, 2);
        Pen foregroundPen2 = new Pen(Color.DarkRed, 2);
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region Constructor

        public BoardPainter()
        {
            // With these styles every frame is drawn in OnPaint into a back buffer, so each
            // Invalidate repaints without flicker.
            SetStyle(ControlStyles.UserPaint |
                      ControlStyles.AllPaintingInWmPaint |
                      ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            OnForeColorChanged(EventArgs.Empty);
            OnResize(EventArgs.Empty);
        }

        public void setColor(Color foreground1, Color foreground2)
        {
            // The old pens are released before they are replaced; nothing is invalidated here, so
            // the new colors appear on the next repaint.
            foregroundPen1.Dispose();
            foregroundPen2.Dispose();
            foregroundPen1 = new Pen(foreground1, 2);
            foregroundPen2 = new Pen(foreground2, 2);
        }

        #endregion
        #region Methods

        public void Clear()
        {
            tsamples1.Clear();
            tsamples2.Clear();
            Invalidate();
        }
        public void AddSample1(List<float> Sample1)
        {
            // RegulateList trims the caller's list in place before its values are copied here.
            tsamples1.Clear();
            tsamples1.AddRange(RegulateList(Sample1));
            Invalidate();
        }
        public void AddSample2(List<float> Sample2)
        {
            tsamples2.Clear();
            tsamples2.AddRange(RegulateList(Sample2));
            Invalidate();
        }
        /// <summary>
        /// Returns an empty list unless both stored lists have values; otherwise returns tsamples2
        /// scaled so its peak matches the peak of tsamples1.
        /// </summary>
        private List<float> RegulateRecordedList()
        {
            List<float> retList = new List<float>();
            try
            {
                if (tsamples1.Count < 1 || tsamples2.Count < 1)
                    return retList;
                float maxSamp1 = tsamples1[0];
                //find max amplitude from file1
                for (int i = 1; i < tsamples1.Count; i++)
                    maxSamp1 = Math.Max(tsamples1[i], maxSamp1);
                //find max and min amplitude from file2
                float maxSamp2 = tsamples2[0];
                float minSamp2 = tsamples2[0];
                for (int i = 1; i < tsamples2.Count; i++)
                {
                    maxSamp2 = Math.Max(tsamples2[i], maxSamp2);
                    minSamp2 = Math.Min(tsamples2[i], minSamp2);
                }
                float ratio = maxSamp1 / maxSamp2;
                //scale samples2 to samples1
                for (int i = 0; i < tsamples2.Count; i++)
                    retList.Add(tsamples2[i] * ratio);
                //determine difference to be ignored
                minSamp2 *= 1.4f * ratio;
                //find where playing ended


                int indexEnds2 = retList.Count - 1;
                // Example: with a tsamples1 peak of 10 and tsamples2 = [1,5,5,5,5], the ratio is
                // 2, giving [2,10,10,10,10] and a cutoff of 2.8; the scan stops at i=1 (step 8),
                // so indexEnds2 = 2 and the list becomes [2,10].
                for (int i = retList.Count - 1; i > 0; i--)
                {
                    if (Math.Abs(retList[i] - retList[i - 1]) > minSamp2)
                    {
                        indexEnds2 = i+1;
                        break;
                    }
                }

                // Nothing is removed when the last step is already large, because then indexEnds2
                // points at or past the final element.
                if (indexEnds2 > 0 && indexEnds2 < retList.Count - 1)
                    retList.RemoveRange(indexEnds2, retList.Count - indexEnds2);
            }
            catch
            {
                //Do nothing
            }
            return retList;
        }//end of RegulateRecordedList
        /// <summary>
        /// Example: [5,4,3,6,7] first rises at index 3; RemoveRange(0,2) leaves [3,6,7]. A list
        /// with no rise, or one that rises only at its last element, is returned unchanged.
        /// </summary>
        private List<float> RegulateList(List<float> iList)
        {
            if (iList.Count < 2)
                return new List<float>();

            int iStarts = 0;
            // find the first rising value in the list
            for (int i = 1; i < iList.Count; i++)
            {
                if (iList[i] > iList[i - 1])
                {
                    iStarts = i;
                    break;
                }
            }
            // cut the values before that, keeping the one just before the rise
            if (iStarts > 0 && iStarts < iList.Count - 1)
                iList.RemoveRange(0, iStarts - 1);

            return iList;
        }
        #endregion

        #region Overridden methods
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            try
            {
                pe.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                List<float> tlist2 = RegulateRecordedList();
                //determine max duration of both curves - total duration
                float maxDuration = Math.Max(tsamples1.Count, tlist2.Count);
                if (maxDuration < 1) 
                    return;
                // DrawLines needs at least two points, so a single sample is not drawn.
                if (tsamples1.Count > 1)
                {   //first list has some length - draw it
                    PointF[] tplist1 = new PointF[tsamples1.Count];
                    float tmax1 = tsamples1[0];
                    float tmin1 = tsamples1[0];
                    //determine max and min
                    for (int i = 1; i < tsamples1.Count; i++)
                    {
                        tmax1 = Math.Max(tmax1, tsamples1[i]);
                        tmin1 = Math.Min(tmin1, tsamples1[i]);
                    }
                    //calculate points
                    for (int i = 0; i < tsamples1.Count; i++)
                        tplist1[i] = new PointF(( i * this.ClientSize.Width ) / maxDuration, this.ClientSize.Height - ((tsamples1[i] - tmin1) * this.ClientSize.Height / (tmax1 - tmin1)));
                    //draw down to given client size
                    pe.Graphics.DrawLines(foregroundPen1, tplist1);
                }//end of drawing first curve

                //do the same for second curve
                if (tlist2.Count > 1)
                {//second list has some length - draw it
                    PointF[] tplist2 = new PointF[tlist2.Count];
                    float tmax2 = tlist2[0];
                    float tmin2 = tlist2[0];
                    //determine max and min
                    for (int i = 1; i < tlist2.Count; i++)
                    {
                        tmax2 = Math.Max(tmax2, tlist2[i]);
                        tmin2 = Math.Min(tmin2, tlist2[i]);
                    }
                    //calculate points
                    for(int i=0; i<tlist2.Count;i++)
                        tplist2[i] = new PointF((i * this.ClientSize.Width) / maxDuration, this.ClientSize.Height - ((tlist2[i] - tmin2) * this.ClientSize.Height / (tmax2 - tmin2)));
                    //draw down to given client size
                    pe.Graphics.DrawLines(foregroundPen2, tplist2);
                }//end of drawing second curve
              
            }
            catch
            {
                //Do nothing
            }
            
        }//end of OnPaint



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The pens are GDI+ resources owned by this control and are released only on explicit
            // disposal.
            if (disposing)
            {
                foregroundPen1.Dispose();
                foregroundPen2.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

    }//end of class
}//end of namespace

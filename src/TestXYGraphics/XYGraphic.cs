/*
 * A WPF control that draws a line chart: a green background, a framed grid with labelled tick
 * marks on both axes, a title, axis names, and blue line segments joining the given points.
 * setGraphic stores the title and each axis's start, step and end in shared Gitter and Achse
 * objects and clears the points; setCoords stores a point list. Both only request a redraw.
 * OnRender works out the grid's pixel margins from the font size, has Graphic compute
 * pixels-per-unit factors, then draws the grid before the points. The grid comes first because
 * drawGitter can flip the sign of an axis step, and the point mapping depends on that sign.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace TestXYGraphics
{
    public class XYGraphic : Control
    {
        /// <summary>
        /// Sample text "888.88" at 11 pt. Its width sets the left and right margins, and its height
        /// sets the vertical spacing.
        /// </summary>
        private FormattedText formattedText;
        private int nr = 0;
        /// <summary>
        /// Graphic receives these three instances in the constructor, so changes made by setGraphic
        /// and OnRender show up in its drawing.
        /// </summary>
        private Gitter gitter = new Gitter();
        private Achse xAchse = new Achse();
        private Achse yAchse = new Achse();
        private Graphic graphic = null;
        private double fontHeight = 0.0;
        /// <summary>
        /// Kept only so ToString can list the points. Graphic holds its own reference for drawing.
        /// </summary>
        List<PointXY> coords = null;
        private Pen penBlack = new Pen(Brushes.Black, 1);

        public XYGraphic()
        {
            graphic = new Graphic(this.gitter, this.xAchse, this.yAchse);
            Color textcolor = Colors.Black;
            // The sample text's width is used as the left margin, pixX0, in OnRender.
            formattedText = new FormattedText("888.88", CultureInfo.GetCultureInfo("de-DE"), FlowDirection.LeftToRight, new Typeface("Verdana"), 11, new SolidColorBrush(textcolor));
            fontHeight = formattedText.Height;
            graphic.setFormattedText(formattedText);
        }

        /*----------------------------------------------------------------------
         * setGraphic 
         * ----------------------------------------------------------------------
         */
        public void setGraphic(String title, string xname, string yname, double xa, double xsw, double xe, double ya, double ysw, double ye)
        {
            // Each axis takes a start, a step and an end. A start above the end draws that axis
            // reversed, and the range must not be empty.
            gitter.title = title;
            xAchse.bezeichnung = xname;
            yAchse.bezeichnung = yname;
            xAchse.xa = xa;
            xAchse.xsw = xsw;
            xAchse.xe = xe;
            // The step's decimal count is derived here and later used to format the tick labels.
            xAchse.setNachkommastellen();
            yAchse.xa = ya;
            yAchse.xsw = ysw;
            yAchse.xe = ye;
            yAchse.setNachkommastellen();
            // Points from the previous setup are dropped, so they are never drawn against the new
            // axes.
            this.coords = null;
            graphic.coords = null;
            this.InvalidateVisual();
        }

        /*----------------------------------------------------------------------
         * setCoords 
         * ----------------------------------------------------------------------
         */
        public void setCoords(List<PointXY> coords)
        {
            // The list is stored by reference, not copied, so later changes by the caller are
            // drawn at the next render.
            this.coords = coords;
            graphic.coords = coords;
            this.InvalidateVisual();
        }

        /*----------------------------------------------------------------------
         * OnRender 
         * ----------------------------------------------------------------------
         */
        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);

            double controlWidth = this.ActualWidth;
            double controlHeight = this.ActualHeight;
            // Nothing is drawn before layout gives the control a size.
            if (controlWidth <= 0 || controlHeight <= 0)
            {
                return;
            }
            // Grid positions are measured upward from the control's bottom and turned into screen
            // y by MaxY − value. As an example, with fontHeight 14 and height 300: pixY0 = 42,
            // pixHeight = 300 − 42 − 28 = 230, and pixTop = 272. The grid then spans screen y 28
            // to 258.
            gitter.pixY0 = fontHeight + fontHeight + fontHeight;
            gitter.pixHeight = this.ActualHeight - gitter.pixY0 - (fontHeight + fontHeight);
            gitter.pixX0 = formattedText.Width;
            // The same margin is kept on the right. For example, width 400 and pixX0 40 give
            // pixWidth 320.
            gitter.pixWidth = this.ActualWidth - gitter.pixX0 - gitter.pixX0;
            gitter.MaxY = this.ActualHeight;
            gitter.MaxX = this.ActualWidth;
            gitter.pixTop=gitter.pixY0+ gitter.pixHeight;
            // The factors must be computed after the pixel sizes above and before any drawing that
            // maps values to pixels.
            graphic.setFactors();

            //--------- Background Rectangle ---------
            Rect rectback = new Rect(0, 0, controlWidth, controlHeight);
            dc.DrawRectangle(Brushes.Green, this.penBlack, rectback);

            //--------- Gitter Rectangle ---------
            graphic.drawGitter(dc);
            // The points are drawn last so they sit on top of the grid.
            graphic.drawCoords(dc);
        }


        /*----------------------------------------------------------------------
         * ToString 
         * ----------------------------------------------------------------------
         */
        public override String ToString()
        {
            // Numbers are formatted with the thread's current culture.
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("Xa: " + xAchse.xa);
            sb.AppendLine("Xsw: " + xAchse.xsw);
            sb.AppendLine("Xe: " + xAchse.xe);
            sb.AppendLine("Ya: " + yAchse.xa);
            sb.AppendLine("Ysw: " + yAchse.xsw);
            sb.AppendLine("Ye: " + yAchse.xe);
            if (this.coords != null)
            {
                PointXY p = null;
                for (int k = 0; k < this.coords.Count; k++)
                {
                    p = this.coords[k];
                    sb.AppendLine("x[" + k + "] = "+p.x);
                    sb.AppendLine("y[" + k + "] = "+p.y);
                }
            }

            return sb.ToString();
        }

        /*---------------------------------- XYGraphic ---------------------------
         * Graphic 
         * ----------------------------------------------------------------------
         */
        private class Graphic
        {
            public FormattedText formattedText = null;
            public double fontheight = 0.0;
            public Gitter gitter = null;
            public Achse xAchse = null;
            public Achse yAchse = null;
            /// <summary>
            /// Pixels per axis unit, kept for each direction. Only the factor matching the sign of
            /// the axis step is used.
            /// </summary>
            private double faktorGowXPlus = 0.0;
            private double faktorGowXMinus = 0.0;
            private double faktorGowYPlus = 0.0;
            private double faktorGowYMinus = 0.0;
            public List<PointXY> coords = null;
            private Pen penBlack = new Pen(Brushes.Black, 1);
            private Pen penBlue = new Pen(Brushes.Blue, 2);
            /// <summary>
            /// Reusable line end points, overwritten before every DrawLine call.
            /// </summary>
            Point p1 = new Point();
            Point p2 = new Point();

            public Graphic(Gitter gitter, Achse xAchse, Achse yAchse)
            {
                this.gitter = gitter;
                this.xAchse = xAchse;
                this.yAchse = yAchse;
            }

            public void setFormattedText(FormattedText formattedText)
            {
                this.formattedText = formattedText;
                // This height serves as the line height for placing all text, including the 14 pt
                // title.
                fontheight = formattedText.Height;
            }

            public void setFactors()
            {
                // Example: x from 0 to 10 with pixWidth 320 gives a Plus factor of 32 and a Minus
                // factor of −32. For Test5, x from 5 to 0 gives a Minus factor of 320/5 = 64.
                faktorGowXPlus = gitter.pixWidth / (xAchse.xe - xAchse.xa);
                faktorGowXMinus = gitter.pixWidth / (xAchse.xa - xAchse.xe);
                faktorGowYPlus = gitter.pixHeight / (yAchse.xe - yAchse.xa);
                faktorGowYMinus = gitter.pixHeight / (yAchse.xa - yAchse.xe);
            }

            /*---------------------------------- Graphic ---------------------------
             * drawGitter 
             * ----------------------------------------------------------------------
             */
            internal void drawGitter(DrawingContext dc)
            {
                // The rectangle's top-left is the grid top turned into screen coordinates.
                Rect rectGitter = new Rect(gitter.pixX0, gitter.MaxY - gitter.pixTop, gitter.pixWidth, gitter.pixHeight);
                dc.DrawRectangle(null, this.penBlack, rectGitter);
                // The x step is forced to point from the start toward the end, and the sign
                // persists in xAchse. An equal start and end makes the step negative.
                if (xAchse.xa < xAchse.xe)
                {
                    // plus
                    if (xAchse.xsw < 0)
                    {
                        xAchse.xsw = Math.Abs(xAchse.xsw);
                    }
                }
                else
                {
                    // minus
                    if (xAchse.xsw > 0)
                    {
                        xAchse.xsw = -xAchse.xsw;
                    }
                }

                // The step's sign picks the tick loop and, in GOWandleX, the factor used.
                if (xAchse.xsw > 0)
                {
                    // plus
                    drawXLinesPlus(dc);
                }
                else
                {
                    // minus
                    drawXLinesMinus(dc);
                }
                // A step pointing against the range is flipped. A step or range of zero leaves the
                // product at 0 and changes nothing.
                if ((yAchse.xe - yAchse.xa) * yAchse.xsw < 0)
                {
                    // step against the range
                    yAchse.xsw = -yAchse.xsw;
                }
                drawYLines(dc);

                // The title is centred over the grid. Its top sits at 20 − fontheight because
                // drawTextZentr lifts text by one line height.
                drawTextZentr(dc, 14, gitter.pixX0 + gitter.pixWidth * 0.5, 20, gitter.title);
                // With pixY0 at three line heights, this line puts the axis name one line below
                // the tick labels in the bottom margin.
                drawTextZentr(dc, 11, gitter.pixX0 + gitter.pixWidth * 0.5, gitter.MaxY - (gitter.pixY0 - fontheight - fontheight - 4), xAchse.bezeichnung);
                // The vertical label is positioned by drawTextZentrY itself, so the coordinates
                // passed here do not move it.
                drawTextZentrY(dc, 20, gitter.MaxY - (gitter.pixY0 - gitter.pixHeight * 0.5 - 4), yAchse.bezeichnung);

            }

            /*---------------------------------- Graphic ---------------------------
             * drawXLinesPlus 
             * ----------------------------------------------------------------------
             */
            internal void drawXLinesPlus(DrawingContext dc)
            {
                int zaehler = 0;
                int dY = 5;
                double xpix;
                double fx;
                Boolean first = true;
                Boolean last = false;

                double xa = xAchse.xa;
                // The end is stretched by 1% of a step so that rounding cannot skip the last tick.
                // For example, ten additions of 0.1 give 0.9999999999999999, which is still below
                // 1.001.
                double xe = xAchse.xe+xAchse.xsw*0.01;

                // ypixx1 is 5 px below the grid's bottom edge, so each tick sticks out under the
                // frame. ypixx2 is the grid's top edge.
                double ypixx1 = gitter.MaxY - (gitter.pixY0 - dY);
                double ypixx2 = gitter.MaxY - (gitter.pixTop);
                double ypixtext = gitter.MaxY - (gitter.pixY0 - dY - fontheight);
                while (xa <= xe)
                {
                    zaehler++;
                    fx = GOWandleX(xa);
                    xpix = gitter.pixX0 + fx;
                    // A tick is the last one when the next step would pass the stretched end. For
                    // 0..10 step 1, the tick at 10 is last because 11 > 10.01.
                    last = (xa + xAchse.xsw) > xe;
                    // The first tick checks come before the last tick checks, so a single tick is
                    // treated as the first one. The first and last ticks are drawn at the frame
                    // edges rather than at computed positions.
                    if (first)
                    {
                        p1.X = gitter.pixX0;
                        p1.Y = ypixx1;
                        p2.X = gitter.pixX0;
                        p2.Y = gitter.pixY0;
                        dc.DrawLine(this.penBlack, p1, p2);
                        drawTextZentr(dc, 11, gitter.pixX0, ypixtext, getNumberWithFormat(xa, xAchse.nachkommastellen));
                    }
                    else if (last)
                    {
                        p1.X = gitter.pixX0+gitter.pixWidth;
                        p1.Y = ypixx1;
                        p2.X = gitter.pixX0 + gitter.pixWidth;
                        p2.Y = gitter.pixY0;
                        dc.DrawLine(this.penBlack, p1, p2);
                        drawTextZentr(dc, 11, gitter.pixX0 + gitter.pixWidth, ypixtext, getNumberWithFormat(xa, xAchse.nachkommastellen));
                    }
                    else
                    {
                        // Inner ticks become full-height grid lines from below the frame to its
                        // top, with a label centred underneath.
                        p1.X = xpix;
                        p1.Y = ypixx1;
                        p2.X = xpix;
                        p2.Y = ypixx2;
                        dc.DrawLine(this.penBlack, p1, p2);
                        drawTextZentr(dc, 11, xpix, ypixtext, getNumberWithFormat(xa, xAchse.nachkommastellen));
                    }
                    xa = xa + xAchse.xsw;
                    first = false;
                }
            }

            /*---------------------------------- Graphic ---------------------------
             * drawXLinesMinus 
             * ----------------------------------------------------------------------
             */
            internal void drawXLinesMinus(DrawingContext dc)
            {
                int zaehler = 0;
                int dY = 5;
                double xpix;
                double fx;
                Boolean first = true;
                Boolean last = false;

                double xa = xAchse.xa;
                // The step is negative here, so the end moves slightly lower. For Test5 this gives
                // 0 − 0.0025.
                double xe = xAchse.xe+  xAchse.xsw * 0.01;

                double ypixx1 = gitter.MaxY - (gitter.pixY0 - dY);
                double ypixx2 = gitter.MaxY -( gitter.pixTop );
                double ypixtext = gitter.MaxY - (gitter.pixY0 - dY - fontheight);
                // Counts downward. The Minus factor in GOWandleX still places the start at the
                // left edge, so values fall from left to right.
                while (xa >= xe)
                {
                    zaehler++;
                    fx = GOWandleX(xa);
                    xpix = gitter.pixX0 + fx;
                    // The last tick is the one where the next step would drop below the stretched
                    // end.
                    last = (xa + xAchse.xsw) < xe;
                    if (first)
                    {
                        p1.X = gitter.pixX0;
                        p1.Y = ypixx1;
                        p2.X = gitter.pixX0;
                        p2.Y = gitter.pixY0;
                        dc.DrawLine(this.penBlack, p1, p2);
                        drawTextZentr(dc, 11, gitter.pixX0, ypixtext, getNumberWithFormat(xa, xAchse.nachkommastellen));
                    }
                    else if (last)
                    {
                        p1.X = gitter.pixX0 + gitter.pixWidth;
                        p1.Y = ypixx1;
                        p2.X = gitter.pixX0 + gitter.pixWidth;
                        p2.Y = gitter.pixY0;
                        dc.DrawLine(this.penBlack, p1, p2);
                        drawTextZentr(dc, 11, gitter.pixX0+gitter.pixWidth, ypixtext, getNumberWithFormat(xa, xAchse.nachkommastellen));
                    }
                    else
                    {
                        p1.X = xpix;
                        p1.Y = ypixx1;
                        p2.X = xpix;
                        p2.Y = ypixx2;
                        dc.DrawLine(this.penBlack, p1, p2);
                        drawTextZentr(dc, 11, xpix, ypixtext, getNumberWithFormat(xa, xAchse.nachkommastellen));
                    }
                    xa = xa + xAchse.xsw;
                    first = false;
                }
            }

            /*---------------------------------- Graphic ---------------------------
             * getNumberWithFormat 
             * ----------------------------------------------------------------------
             */
            private string getNumberWithFormat(double x, int nachkommastellen)
            {
                // The label shows the step's decimal count, for example 0.25 as "0.25" and 10 as
                // "10". Counts above 5 fall through to five decimals.
                switch (nachkommastellen)
                {
                    case 0:
                        return x.ToString("0");
                    case 1:
                        return x.ToString("0.0");
                    case 2:
                        return x.ToString("0.00");
                    case 3:
                        return x.ToString("0.000");
                    case 4:
                        return x.ToString("0.0000");
                    case 5:
                        return x.ToString("0.00000");
                }
                return x.ToString("0.00000");
            }

            /*---------------------------------- Graphic ---------------------------
             * drawTextZentr 
             * ----------------------------------------------------------------------
             */
            private void drawTextZentr(DrawingContext dc, int fontsize, double x, double y, string value)
            {
                // An empty title or axis name draws nothing.
                if (value.Length == 0)
                {
                    return;
                }
                Color textcolor = Colors.Black;
                FormattedText fmText = new FormattedText(value, CultureInfo.GetCultureInfo("de-DE"), FlowDirection.LeftToRight, new Typeface("Verdana"), fontsize, new SolidColorBrush(textcolor));
                double textWidth = fmText.Width;
                // The text is centred horizontally on x, and its top is one line height above y.
                dc.DrawText(fmText, new Point(x - textWidth * 0.5, y - fontheight));
            }
            /*---------------------------------- Graphic ---------------------------
             * drawTextZentrY 
             * ----------------------------------------------------------------------
             */
            private void drawTextZentrY(DrawingContext dc, double x, double y, string value)
            {
                if (value.Length == 0)
                {
                    return;
                }
                Color textcolor = Colors.Black;
                FormattedText fmText = new FormattedText(value, CultureInfo.GetCultureInfo("de-DE"), FlowDirection.LeftToRight, new Typeface("Verdana"), 11, new SolidColorBrush(textcolor));
                double textWidth = fmText.Width*0.5;
                // The rotation below maps a point (rx, ry) to screen (ry, −rx). The text therefore
                // starts at screen x 5 and y MaxY/2 + half its width, reads bottom to top, and is
                // centred on the control's vertical middle.
                double rx = -textWidth - gitter.MaxY * 0.5;
                double ry =  5;
                // Popping after drawing leaves the rotation on nothing else.
                RotateTransform rotate = new RotateTransform(270, 0, 0);
                dc.PushTransform(rotate);
                dc.DrawText(fmText, new Point(rx, ry ));
                dc.Pop();
            }

            /*---------------------------------- Graphic ---------------------------
             * drawTextRight 
             * ----------------------------------------------------------------------
             */
            private void drawTextRight(DrawingContext dc, double x, double y, string value)
            {
                if (value.Length == 0)
                {
                    return;
                }
                Color textcolor = Colors.Black;
                FormattedText fmText = new FormattedText(value, CultureInfo.GetCultureInfo("de-DE"), FlowDirection.LeftToRight, new Typeface("Verdana"), 11, new SolidColorBrush(textcolor));
                double textWidth = fmText.Width;
                // The text's right edge ends at x, and y is its top.
                dc.DrawText(fmText, new Point(x - textWidth, y));
            }

            /*---------------------------------- Graphic ---------------------------
             * drawYLines 
             * ----------------------------------------------------------------------
             */
            internal void drawYLines(DrawingContext dc)
            {
                int zaehler = 0;
                double dX = 5;
                double ypix;
                double sy;
                double ysub;
                Boolean first = true;
                Boolean last = false;

                double ya = yAchse.xa;
                // The end is stretched by 1% of the step in the step's direction, so the final
                // tick survives rounding in either direction.
                double ye = yAchse.xe + yAchse.xsw * 0.01;

                double xpixy1 = gitter.pixX0 - dX;
                double xpixy2 = gitter.pixX0 + gitter.pixWidth;
                double xpixtext = gitter.pixX0 - dX-3;
                double fontover2 = fontheight * 0.5;
                // The loop condition follows the step's sign, which drawGitter has already aligned
                // with the range.
                while (yAchse.xsw > 0 ? ya <= ye : ya >= ye)
                {
                    zaehler++;
                    sy = GOWandleY(ya);
                    ypix = gitter.MaxY - (gitter.pixY0 + sy);
                    // A tick is the last one when the next step would pass the stretched end in
                    // the step's direction.
                    last = yAchse.xsw > 0 ? (ya + yAchse.xsw) > ye : (ya + yAchse.xsw) < ye;
                    if (first)
                    {
                        // The first and last ticks are short 5 px marks drawn exactly on the
                        // frame's bottom and top edges.
                        ysub = gitter.MaxY - gitter.pixY0;
                        p1.X = gitter.pixX0-dX;
                        p1.Y = ysub;
                        p2.X = gitter.pixX0;
                        p2.Y = ysub;
                        dc.DrawLine(this.penBlack, p1, p2);
                    }
                    else if (last)
                    {
                        ysub = gitter.MaxY - (gitter.pixY0 + gitter.pixHeight);
                        p1.X = gitter.pixX0 - dX;
                        p1.Y = ysub;
                        p2.X = gitter.pixX0;
                        p2.Y = ysub;
                        dc.DrawLine(this.penBlack, p1, p2);
                    }
                    else
                    {
                        // Inner ticks become full-width grid lines that start 5 px left of the
                        // frame.
                        p1.X = xpixy1;
                        p1.Y = ypix;
                        p2.X = xpixy2;
                        p2.Y = ypix;
                        dc.DrawLine(this.penBlack, p1, p2);
                    }

                    // Every tick gets a label, right-aligned 8 px left of the grid and centred
                    // vertically on the computed position. For Test3 (0..1 step 0.1), that gives
                    // 11 labels.
                    drawTextRight(dc, xpixtext, ypix - fontover2, getNumberWithFormat(ya, yAchse.nachkommastellen));
                    ya = ya + yAchse.xsw;
                    first = false;
                }
            }

            /*---------------------------------- Graphic ---------------------------
             * drawCoords 
             * ----------------------------------------------------------------------
             */
            internal void drawCoords(DrawingContext dc)
            {
                // With no points, or just one, no segment is drawn.
                if (coords == null)
                    return;
                int nr = coords.Count;
                double x1, y1, x2, y2;
                PointXY p1, p2;
                // Each pair of neighbouring points becomes one 2 px blue segment, so n points give
                // n − 1 segments.
                for (int k = 0; k < nr - 1; k++)
                {
                    p1 = this.coords[k];
                    p2 = this.coords[k + 1];
                    x1 = gitter.pixX0 + GOWandleX(p1.x);
                    // Value offsets are measured from the grid's bottom, then turned into screen y
                    // by MaxY − value.
                    y1 = gitter.pixY0 + GOWandleY(p1.y);
                    x2 = gitter.pixX0 + GOWandleX(p2.x);
                    y2 = gitter.pixY0 + GOWandleY(p2.y);
                    this.p1.X = x1;
                    // The local p1 and p2 hide the Point fields, so the fields are reached through
                    // this.
                    this.p1.Y = gitter.MaxY-y1;
                    this.p2.X = x2;
                    this.p2.Y = gitter.MaxY - y2;
                    dc.DrawLine(penBlue, this.p1, this.p2);
                }
            }

            /*---------------------------------- Graphic ---------------------------
             * GOWandleX 
             * ----------------------------------------------------------------------
             */
            private double GOWandleX(double x)
            {
                double fx;
                double gow = 0;
                // Example: x from 0 to 10 with pixWidth 320 maps 7.7 to 246.4, stored as 246. On
                // the reversed Test5 axis, x = 0 maps to 64 · (5 − 0) = 320, the right edge.
                if (xAchse.xsw > 0)
                {
                    fx = faktorGowXPlus * (x - xAchse.xa);
                    // Values before the axis start are pinned to the left edge. Values past the
                    // end are not limited.
                    if (fx < 0)
                        fx = 0;
                    gow = fx;
                }
                else
                {
                    fx = faktorGowXMinus * (xAchse.xa - x);
                    if (fx < 0)
                        fx = 0;
                    gow = fx;
                }
                // Truncating to a whole pixel rounds down, since negative offsets were already set
                // to 0.
                return (int)gow;
            }

            /*---------------------------------- Graphic ---------------------------
             * GOWandleY 
             * ----------------------------------------------------------------------
             */
            private double GOWandleY(double y)
            {
                double fy;
                double gow = 0.0;
                if (yAchse.xsw > 0)
                {
                    // Example: y from −17 to 1 with pixHeight 230 gives about 12.78 px per unit. y
                    // = −2 maps to 15 · 12.78 ≈ 191.7, stored as 191.
                    fy = faktorGowYPlus * (y - yAchse.xa);
                    if (fy < 0)
                        fy = 0;
                    gow = fy;
                }
                else
                {
                    fy = faktorGowYMinus * (yAchse.xa - y);
                    if (fy < 0)
                        fy = 0;
                    gow = fy;
                }
                return (int)gow;
            }
        }


        /*---------------------------------- XYGraphic ---------------------------
         * Gitter 
         * ----------------------------------------------------------------------
         */
        private class Gitter
        {
            /// <summary>
            /// pixX0 is the grid's left margin in pixels. pixY0 and pixTop are the grid's bottom
            /// and top edges, measured up from the control's bottom. MaxY is used to turn those
            /// into screen y.
            /// </summary>
            public double pixX0;
            public double pixY0;
            public double pixTop;
            public double MaxY = 0.0;
            public double MaxX = 0.0;
            public double pixWidth = 0.0;
            public double pixHeight = 0.0;
            public String title = "";

            public Gitter()
            {
            }
        }

        /*---------------------------------- XYGraphic ---------------------------
         * PointXY 
         * ----------------------------------------------------------------------
         */
        public class PointXY
        {
            /// <summary>
            /// The fields are public and mutable, so callers can change points in place, as the
            /// Test6 tick does with x.
            /// </summary>
            public double x = 0.0;
            public double y = 0.0;
            public PointXY(double x, double y)
            {
                this.x = x;
                this.y = y;
            }
        }
        /*---------------------------------- XYGraphic ---------------------------
         * Achse 
         * ----------------------------------------------------------------------
         */
        private class Achse
        {
            /// <summary>
            /// xa is the start, xsw the step and xe the end of the axis. drawGitter may change the
            /// sign of xsw.
            /// </summary>
            public double xa;
            public double xsw;
            public double xe;
            public int nachkommastellen;
            public int ticks;
            public String bezeichnung = "";

            /// <summary>
            /// Defaults: 0 to 10 in steps of 1, with labels showing no decimals.
            /// </summary>
            public Achse()
            {
                xa = 0.0;
                xsw = 1.0;
                xe = 10.0;
                nachkommastellen = 0;
                ticks = 4;
            }

            public void setNachkommastellen()
            {
                int n = -1;
                double d;
                String s;
                String format = "0.";
                // Tries zero to four decimals and picks the first count at which the step, rounded
                // and parsed back, equals itself exactly. Example: 0.25 fails at zero and one
                // decimal and matches at two. 0.1 matches at one.
                for (int k = 0; k < 5; k++)
                {
                    s = xsw.ToString(format);
                    d = Double.Parse(s);
                    if (xsw == d)
                    {
                        n = k;
                        break;
                    }
                    format = format + "0";
                }
                // A step that fails all five attempts gets five decimals.
                if (n == -1)
                    nachkommastellen = 5;
                else
                    nachkommastellen = n;
            }
        }
    }
}

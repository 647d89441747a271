/*
 * A test window for the XYGraphic chart control, with six buttons that each give the chart a
 * different setup. Window_Loaded puts one shared chart into graphicPanel, creates a timer that is
 * not yet running, and shows Test1. Tests 1 to 5 stop the timer, set fixed axes, pass a point
 * list, and copy the chart's text dump into tEditor. Test6 starts the timer instead. Each tick
 * then adds one random point to a rolling list of at most 100 points and gives that list to the
 * chart again.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace TestXYGraphics
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The one chart control that every test button reuses. Each handler changes its axes and
        /// data instead of creating a new chart.
        /// </summary>
        XYGraphic graph = new XYGraphic();
        /// <summary>
        /// Created in Window_Loaded and started only by Test6. Every other test calls Stop on it,
        /// so it must exist before any handler runs.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer dispatcherTimer;
        /// <summary>
        /// Rolling data for Test6. Nothing clears it, so starting Test6 again carries on from the
        /// earlier samples.
        /// </summary>
        List<XYGraphic.PointXY> coords6=new List<XYGraphic.PointXY>();
        Random rand = new Random();
        public MainWindow()
        {
            InitializeComponent();
        }

        /*----------------------------------------------------------------------
         * Window_Loaded 
         * ----------------------------------------------------------------------
         */
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The chart becomes visible only when it is added to the panel, which triggers its
            // first render.
            graphicPanel.Children.Add(graph);
            dispatcherTimer = new System.Windows.Threading.DispatcherTimer();
            dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
            // The timer ticks every 10 ms but stays stopped until Test6 calls Start.
            dispatcherTimer.Interval = TimeSpan.FromMilliseconds(10);
            // This call must come after the timer is created, because bnTest1_Click calls
            // dispatcherTimer.Stop(). The handler never reads its arguments, so null is passed for
            // both.
            bnTest1_Click(null, null);
        }

        /*----------------------------------------------------------------------
         * Test1_Click 
         * ----------------------------------------------------------------------
         */
        private void bnTest1_Click(object sender, RoutedEventArgs e)
        {
            // Stopping first keeps a pending Test6 tick from replacing the points set below.
            dispatcherTimer.Stop();
            // Each axis takes a start, a step and an end. Here both axes run from 0 to 10 in steps
            // of 1, which gives 11 tick marks each.
            graph.setGraphic("Test1", "X-Achse", "Y-Achse", 0.0, 1.0, 10.0, 0.0, 1.0, 10.0);
            List<XYGraphic.PointXY> coords = new List<XYGraphic.PointXY>();
            coords.Add(new XYGraphic.PointXY(1.5, 2.5));
            coords.Add(new XYGraphic.PointXY(4.5, 7.5));
            coords.Add(new XYGraphic.PointXY(7.7, 2.7));
            graph.setCoords(coords);
            // The dump lists the axis values and every point, so the text box shows exactly what
            // was passed in.
            this.tEditor.Text = graph.ToString();
        }

        /*----------------------------------------------------------------------
         * Test2_Click 
         * ----------------------------------------------------------------------
         */
        private void bnTest2_Click(object sender, RoutedEventArgs e)
        {
            dispatcherTimer.Stop();
            // The x axis runs from 0 to 5 in steps of 0.5, and the y axis from 0 to 20 in steps of
            // 2.
            graph.setGraphic("Test2", "Zeit", "Messwert", 0.0, 0.5, 5.0, 0.0, 2.0, 20.0);
            List<XYGraphic.PointXY> coords = new List<XYGraphic.PointXY>();
            coords.Add(new XYGraphic.PointXY(0.66, 4.5));
            coords.Add(new XYGraphic.PointXY(1.78, 17.5));
            coords.Add(new XYGraphic.PointXY(3.7, 6.7));
            coords.Add(new XYGraphic.PointXY(4.6, 16.9));
            graph.setCoords(coords);
            this.tEditor.Text = graph.ToString();
        }

        /*----------------------------------------------------------------------
         * Test3_Click 
         * ----------------------------------------------------------------------
         */
        private void bnTest3_Click(object sender, RoutedEventArgs e)
        {
            dispatcherTimer.Stop();
            // The fractional steps test the label precision: a step of 0.25 gives two decimals and
            // a step of 0.1 gives one.
            graph.setGraphic("Test3", "X", "Y", 0.0, 0.25, 2.0, 0.0, 0.1, 1.0);
            List<XYGraphic.PointXY> coords = new List<XYGraphic.PointXY>();
            coords.Add(new XYGraphic.PointXY(0.14, 0.45));
            coords.Add(new XYGraphic.PointXY(1.67, 0.76));
            coords.Add(new XYGraphic.PointXY(1.80, 0.98));
            graph.setCoords(coords);
            this.tEditor.Text = graph.ToString();
        }

        /*----------------------------------------------------------------------
         * Test4_Click 
         * ----------------------------------------------------------------------
         */
        private void bnTest4_Click(object sender, RoutedEventArgs e)
        {
            dispatcherTimer.Stop();
            // The y axis runs from -17 to 1 to fit the curve. At x=5 the polynomial gives 0.2·125
            // − 2.6·25 + 25 − 2 = −17, and at x=0 it gives −2.
            graph.setGraphic("Test4", "X", "Y", 0.0, 0.25, 5.0, -17.0, 1.0, 1.0);
            double xa = 0;
            double xsw = 0.1;
            double xend = 5;

            double[] px = new double[51];
            double[] py = new double[51];
            int nr = -1;

            List<XYGraphic.PointXY> coords = new List<XYGraphic.PointXY>();
            // The curve is sampled every 0.1 from 0 to 5, so up to 51 points. The x values come
            // from repeated addition.
            for (double fx = xa; fx <= xend; fx = fx + xsw)
            {
                nr++;
                coords.Add(new XYGraphic.PointXY(fx, 0.2 * fx * fx * fx - 2.6 * fx * fx + 5 * fx - 2.0));
            }
            graph.setCoords(coords);
            this.tEditor.Text = graph.ToString();
        }

        /*----------------------------------------------------------------------
         * Test5_Click 
         * ----------------------------------------------------------------------
         */
        private void bnTest5_Click(object sender, RoutedEventArgs e)
        {
            dispatcherTimer.Stop();
            // Same curve as Test4, but the x axis is given from 5 down to 0 with a negative step.
            // The axis is drawn reversed and the curve appears mirrored.
            graph.setGraphic("Test5", "X", "Y", 5.0, -0.25, 0.0, -17.0, 1.0, 1.0);
            double xa = 0;
            double xsw = 0.1;
            double xend = 5;

            double[] px = new double[51];
            double[] py = new double[51];
            int nr = -1;

            List<XYGraphic.PointXY> coords = new List<XYGraphic.PointXY>();
            for (double fx = xa; fx <= xend; fx = fx + xsw)
            {
                nr++;
                coords.Add(new XYGraphic.PointXY(fx, 0.2 * fx * fx * fx - 2.6 * fx * fx + 5 * fx - 2.0));
            }
            graph.setCoords(coords);
            this.tEditor.Text = graph.ToString();
        }

        /*----------------------------------------------------------------------
         * Test6_Click 
         * ----------------------------------------------------------------------
         */
        private void bnTest6_Click(object sender, RoutedEventArgs e)
        {
            // setGraphic clears the points, so the plot stays empty until the first tick. The x
            // range 0..100 fits the 100-point window.
            graph.setGraphic("Test6", "X-Achse", "Y-Achse", 0.0, 10.0, 100.0, 0.0, 1, 10.0);
            this.tEditor.Text = graph.ToString();
            // The timer starts only after the axes are set, so the first tick draws against the
            // new ranges.
            dispatcherTimer.Start();
        }

        /*----------------------------------------------------------------------
         * dispatcherTimer_Tick 
         * ----------------------------------------------------------------------
         */
        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
        // Asks WPF to re-evaluate whether commands can run, once per tick.
        CommandManager.InvalidateRequerySuggested();
            // Once 100 points exist, the oldest is dropped before a new one is added. This keeps
            // the list from growing past 100.
            if (coords6.Count == 100)
            {
                coords6.RemoveAt(0);
                for (int k = 0; k < coords6.Count; k++)
                {
                    // After the removal, 99 points remain and are renumbered 0..98. The point
                    // added below then gets x = 99, so the curve scrolls left.
                    coords6[k].x = k;
                }
            }
            double x = coords6.Count;
            // Next(0, 11) excludes its upper bound, so y is a whole number from 0 to 10, matching
            // the y axis.
            double y = rand.Next(0, 11);
            coords6.Add(new XYGraphic.PointXY(x, y));
            // The same list object is passed on every tick. setCoords stores that reference and
            // schedules a redraw.
            graph.setCoords(coords6);

        }

    }
}

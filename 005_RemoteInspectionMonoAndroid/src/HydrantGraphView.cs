/*
 * Draws a residual-pressure-versus-GPM chart for a hydrant test inside an Android activity. The
 * nested GraphChart view reads static, pitot and residual pressure, outlet size and coefficient
 * from the view model once, in its constructor. It then steps a simulated residual pressure down
 * from the static pressure in steps of 5, turns each step into a flow with CalculatedFlow and
 * AvailableFlow, and derives rounded axis maxima. OnDraw scales those points onto a fixed 5-by-10
 * grid. The activity subscribes to the view model's start and finish events in OnResume, runs the
 * graph command, and on finish puts a newly built chart into its layout.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using RemoteInspection.VM;

using Android.Graphics;
using System.Globalization;

namespace RemoteInspection.MonoAndroid
{
    [Activity(Label = "HydrantGraphView", WindowSoftInputMode = SoftInput.AdjustNothing | SoftInput.StateHidden, Theme = "@style/Remote.AppTheme")]
    public class HydrantGraphView : BaseView<HydrantGraphViewModel>
    {
        /// <summary>
        /// Holds all chart data in fields filled by the constructor, so a chart shows the view
        /// model values as they were when it was built; showing new data needs a new instance.
        /// </summary>
        public class GraphChart: View
        {
            #region "Member Variables"
            HydrantGraphViewModel ViewModel;
            int n = 7;
            /// <summary>
            /// Pixel width of one of the five x grid columns; the constructor replaces these
            /// defaults according to device size and orientation.
            /// </summary>
            int X_co_ordinate = 100;
            /// <summary>
            /// Pixel height of one of the ten y grid rows.
            /// </summary>
            int Y_co_ordinate = 70;
            /// <summary>
            /// Pixel position of the plot's top-left corner; the frame, grid, labels and curve are
            /// all offset from it.
            /// </summary>
            int init_x = 400;
            int init_y = 50;
            /// <summary>
            /// Current simulated residual pressure; it starts at the static pressure and drops by 5
            /// for each generated point.
            /// </summary>
            int SimulatedResPressure;
            /// <summary>
            /// Value step between neighbouring grid lines: the x axis maximum divided by 5 and the
            /// y axis maximum divided by 10.
            /// </summary>
            float x_axis;
            float y_axis;
            /// <summary>
            /// Largest flow and largest pressure among the points, later rounded up to become the
            /// axis maxima; both stay 0 when no points are built.
            /// </summary>
            float Great_x_coordinate;
            float Great_y_coordinate;
            /// <summary>
            /// Unrounded maxima, kept so OnDraw can tell when every flow or every pressure was zero
            /// and shift the curve by half a grid cell.
            /// </summary>
            float Real_x_coordinate;
            float Real_y_coordinate;

            int x_diff;
            int y_diff;
            /// <summary>
            /// Rises by 5 alongside the falling SimulatedResPressure and ends the point loop once
            /// it passes the static pressure.
            /// </summary>
            int X = 0;
            int k = 0;
            string StaticPres = "";
            string PitotPres = "";
            string OutLetSize = "";
            string Residual = "";
            decimal Coefficient = 0;
            int i = 0;
            /// <summary>
            /// Pixel row for each point, filled in OnDraw from floatSimulatedPressure in the same
            /// order as _arrPoints.
            /// </summary>
            float[] arrSimulatedPressure;
            List<PointF> PointsList = new List<PointF>();
            PointF[] _arrPoints;
            PointF objPoint;
            List<float> floatSimulatedPressure = new List<float>();      
            
            #endregion
            #region "Constructor"
            public GraphChart(Context context, HydrantGraphViewModel objViewModel) : base(context)
            {
                try
                {
                    SetBackgroundColor(Color.White);
                    ViewModel = objViewModel;
                    
                    //GPM graph size
                    if (AppGlobal.DeviceSize == 7) //tab
                    {
                        // The plot is 5 columns by 10 rows, so these values set its overall size:
                        // here 500 by 700 pixels starting at (60, 70).
                        X_co_ordinate = 100;
                        Y_co_ordinate = 70;
                        init_x = 60;
                        init_y = 70;
                    }
                    else if (AppGlobal.Orientation == 1) //P
                    {
                        // Portrait: 750 by 500 pixels starting at (250, 70).
                        X_co_ordinate = 150;
                        Y_co_ordinate = 50;
                        init_x = 250;
                        init_y = 70;
                    }
                    else //L
                    {
                        // Landscape: 600 by 850 pixels starting at (100, 70).
                        X_co_ordinate = 120;
                        Y_co_ordinate = 85;
                        init_x = 100;
                        init_y = 70;
                    }
                    
                    // The simulation starts at the static pressure; if the value cannot convert to
                    // an integer, the exception goes to the catch below and no points are built.
                    SimulatedResPressure = Convert.ToInt32(ViewModel.StaticPres);
                    // GVS turns missing values into empty strings, which the check below treats as
                    // too little data to plot.
                    StaticPres = GVS(false, ViewModel.StaticPres);
                    PitotPres = GVS(false, ViewModel.PitotPres);
                    OutLetSize = GVS(false, ViewModel.OutletSize);
                    Residual = GVS(false, ViewModel.ResidPres);
                    // CVD returns -1 for a missing or non-numeric coefficient, in which case 0.9
                    // is used; after this line Coefficient is never -1.
                    Coefficient = (CVD(false, ViewModel.Coefficient) != -1) ? CVD(false, ViewModel.Coefficient) : CVD("0.9");

                    //Calculated Flow               
                    // = (29.83 * Coefficient * (D (OtletSize) * D(OtletSize)) * D(Sqrt(D(PitotPres))))
                    if ((Coefficient != -1) && !string.IsNullOrEmpty(OutLetSize) && !string.IsNullOrEmpty(PitotPres) && !string.IsNullOrEmpty(Residual) && !string.IsNullOrEmpty(StaticPres))
                    {
                        // Produces one point per 5 units of pressure, from the static pressure
                        // down. For a static pressure of 60 the loop runs 13 times, with simulated
                        // pressures 60, 55, ... 0. Non-numeric text makes CVI32 return
                        // int.MinValue, so no points are produced.
                        while (CVI32(StaticPres.Trim()) >= X)
                        {
                            objPoint = new PointF();

                            // The base flow from coefficient, outlet size and pitot pressure is
                            // the same on every pass; AvailableFlow scales it for the current
                            // simulated pressure, which gives a flow of 0 at the static pressure
                            // itself.
                            decimal CalculatedFlow = HydrantGraphView.GraphChart.AvailableFlow(HydrantGraphView.GraphChart.CalculatedFlow(StaticPres, PitotPres, OutLetSize, Residual.ToString(), Coefficient), StaticPres, Residual, SimulatedResPressure.ToString());
                            // X is flow in GPM and Y is the simulated pressure; the pressure is
                            // also stored on its own so OnDraw can map it to pixel rows.
                            objPoint = new PointF((float)CalculatedFlow, (float)SimulatedResPressure);
                            floatSimulatedPressure.Add((float)SimulatedResPressure);

                            PointsList.Add(objPoint);
                            SimulatedResPressure = SimulatedResPressure - 5;
                            X = X + 5;
                        }

                        // Copies the points into an array and finds the largest flow and pressure
                        // along the way.
                        _arrPoints = new PointF[PointsList.Count]; 
                        arrSimulatedPressure = new float[floatSimulatedPressure.Count]; 
                        foreach (var item in PointsList)
                        {
                            if (item.X > Great_x_coordinate)
                                Great_x_coordinate = item.X;

                            if (item.Y > Great_y_coordinate)
                                Great_y_coordinate = item.Y;

                            _arrPoints[i] = new PointF(item.X, item.Y);
                            i = i + 1;
                        }
                        i = 0;
                    }

                    // Real Greatest X Y for Translation
                    Real_x_coordinate = Great_x_coordinate;
                    Real_y_coordinate = Great_y_coordinate;

                    // Gives an all-zero axis a nonzero span, so the scale divisions below and in
                    // OnDraw do not divide by zero.
                    if (Great_x_coordinate == 0 && Great_y_coordinate != 0)
                        Great_x_coordinate = 5;

                    if (Great_x_coordinate != 0 && Great_y_coordinate == 0)
                        Great_y_coordinate = 10;

                    // Rounds the flow maximum up to the next multiple of 5 so each column spans a
                    // whole step. For 123 the remainder is 3 and the quotient 24, giving 125 and a
                    // step of 25; a maximum below 5 has quotient 0 and keeps only its whole part.
                    if (Great_x_coordinate % 5 != 0)
                    {
                        int x_reminder = (int)Great_x_coordinate % 5;
                        int x_quotient = (int)Great_x_coordinate / 5;
                        Great_x_coordinate = (x_quotient != 0) ? (x_quotient * 5) + 5 : (x_quotient * 5) + x_reminder;
                    }

                    // Same rounding for pressure with multiples of 10: 87 becomes 90 with a step
                    // of 9, and a maximum below 10 keeps only its whole part.
                    if (Great_y_coordinate % 10 != 0)
                    {
                        int y_reminder = (int)Great_y_coordinate % 10;
                        int y_quotient = (int)Great_y_coordinate / 10;
                        Great_y_coordinate = (y_quotient != 0) ? (y_quotient * 10) + 10 : (y_quotient * 10) + y_reminder;
                    }

                    x_axis = (float)Great_x_coordinate / 5;
                    y_axis = (float)Great_y_coordinate / 10;
                }
                catch (Exception ex)
                {
                    // A failure is reported through the view model; fields not yet set keep their
                    // defaults, so OnDraw may show only the frame.
                    ViewModel.NotifyErrorToUI(ex.Message);
                }

            }
            #endregion
            #region "Public Function"
            /// <summary>
            /// Paints the frame, title, grid, axis labels and curve from the fields the constructor
            /// filled; the only values it computes here are the pixel rows in arrSimulatedPressure.
            /// </summary>
            protected override void OnDraw(Canvas canvas)
            {
                try
                {
                    base.OnDraw(canvas);
                    
                    // Stroke paint for the frame, grid lines and axis titles; the other paints
                    // colour the dots, grid ticks, labels, curve and heading.
                    var myPaint = new Paint()
                    {
                        Color = Color.Black,
                        TextAlign = Paint.Align.Center
                    };

                    var myPaint1 = new Paint()
                    {
                        Color = Color.CadetBlue,
                        StrokeWidth = 5
                    };

                    var myPaint2 = new Paint();
                    myPaint2.Color = Android.Graphics.Color.Indigo;
                    myPaint2.TextAlign = Android.Graphics.Paint.Align.Left;
                    myPaint2.TextScaleX = 1;

                    var myPaint3 = new Paint()
                    {
                        Color = Color.BlueViolet,
                        TextAlign = Paint.Align.Left,
                        StrokeWidth = 5
                    };



                    var paintZero = new Paint();
                    paintZero.Color = Color.Black;
                    paintZero.TextAlign = Android.Graphics.Paint.Align.Center;
                    var myPaint4 = new Paint()
                    {
                        Color = Color.Black,
                        TextAlign = Paint.Align.Center
                    };
                    
                    var myPaint5 = new Paint()
                    {
                        Color = Color.GreenYellow,
                        TextAlign = Paint.Align.Center
                    };
                    
                    var headerPaint = new Paint()
                    {
                        Color = Color.Black,
                        TextAlign = Paint.Align.Center,
                        TextSize = 15,
                        TextScaleX = 2
                    };
                    
                    var fillPaint = new Paint()
                    {
                        Color = Color.ForestGreen
                    };
                    fillPaint.SetStyle(Paint.Style.Fill);

                    myPaint.SetStyle(Paint.Style.Stroke);
                    myPaint5.SetStyle(Paint.Style.Stroke);
                    myPaint1.SetStyle(Paint.Style.Fill);

                    // Frame 5 pixels outside the grid; in phone portrait it runs from (245, 65) to
                    // (1005, 575).
                    canvas.DrawRect(init_x - 5, init_y - 5, X_co_ordinate * 5 + init_x + 5, Y_co_ordinate * 10 + init_y + 5, myPaint);
                    canvas.DrawText("Residual Pressure Vs GPM", canvas.Width / 2, init_y - 20, headerPaint);

                    // Both maxima are zero when there are no points or only a zero point, so only
                    // the border is drawn and nothing is scaled or indexed.
                    if (Great_x_coordinate == 0 && Great_y_coordinate == 0)
                    {
                        canvas.DrawLine(init_x, init_y, init_x, Y_co_ordinate * 10 + init_y, myPaint);
                        canvas.DrawLine(init_x, init_y, X_co_ordinate * 5 + init_x, init_y, myPaint);
                        canvas.DrawLine(X_co_ordinate * 5 + init_x, init_y, X_co_ordinate * 5 + init_x, Y_co_ordinate * 10 + init_y, myPaint);
                        canvas.DrawLine(init_x, Y_co_ordinate * 10 + init_y, X_co_ordinate * 5 + init_x, Y_co_ordinate * 10 + init_y, myPaint);
                        return;
                    }

                    // Pixels per pressure unit, from an integer product divided by a float; a row
                    // height of 50 and a pressure maximum of 60 give 500/60, about 8.33.
                    float v = 10 * Y_co_ordinate / Great_y_coordinate;
                    k = 0;
                    foreach (var item in floatSimulatedPressure)
                    {
                        if(item == 0)
                            arrSimulatedPressure[k] = Y_co_ordinate * 10 + init_y;
                        
                        if (item == Great_y_coordinate)
                            arrSimulatedPressure[k] = init_y;
                        
                        // Maps pressure to a pixel row, with the maximum at the top edge and 0 at
                        // the bottom: with the numbers above, pressure 30 gives 500 - 250 + 70 =
                        // 320. When every pressure was zero, the row is raised by half a grid row
                        // so the curve does not sit on the frame.
                        arrSimulatedPressure[k] = Real_y_coordinate != 0 ? 10 * Y_co_ordinate - v * item + init_y : 10 * Y_co_ordinate - v * item + (init_y - Y_co_ordinate / 2);
                        
                        k = k + 1;
                    }
                            
                    canvas.DrawLine(init_x, init_y, init_x, Y_co_ordinate * 10 + init_y, myPaint);
                    canvas.DrawLine(init_x, init_y, X_co_ordinate * 5 + init_x, init_y, myPaint);
                    canvas.DrawLine(X_co_ordinate * 5 + init_x, init_y, X_co_ordinate * 5 + init_x, Y_co_ordinate * 10 + init_y, myPaint);
                    canvas.DrawLine(init_x, Y_co_ordinate * 10 + init_y, X_co_ordinate * 5 + init_x, Y_co_ordinate * 10 + init_y, myPaint);
                    canvas.DrawText("GPM", canvas.Width / 2, Y_co_ordinate * 10 + init_y + 35, myPaint);
                    // Save and Restore wrap the rotation so only the vertical axis title is
                    // turned; everything drawn afterwards uses the unrotated canvas.
                    canvas.Save();
                    canvas.Rotate(-90, init_x - 35, canvas.Height / 3 + init_y);
                    canvas.DrawText("Residual Pressure", init_x - 35, canvas.Height / 3 + init_y, myPaint);
                    canvas.Restore();
                    
                    x_diff = init_x;
                    float temp_x_value = 0;
                    // Six vertical grid lines for the 5 columns, labelled from 0 up to the rounded
                    // flow maximum in x_axis steps; a maximum of 125 gives 0, 25, 50, 75, 100,
                    // 125.
                    for (int j = 0; j <= 5; ++j)
                    {
                        canvas.DrawPoint(x_diff, init_y, myPaint3);
                        canvas.DrawPoint(x_diff, 10 * Y_co_ordinate + init_y, myPaint3);
                        canvas.DrawLine(x_diff, init_y, x_diff, 10 * Y_co_ordinate + init_y, myPaint);
                        canvas.DrawText(((float)Math.Round((double)temp_x_value, 1)).ToString(), x_diff, 10 * Y_co_ordinate + init_y + 20, myPaint4);
                        temp_x_value += x_axis;
                        x_diff += X_co_ordinate;
                    }

                    y_diff = init_y;
                    float temp_y_value = Great_y_coordinate;
                    // Eleven horizontal grid lines from top to bottom, labelled from the pressure
                    // maximum down to 0 in y_axis steps, matching the row mapping used for the
                    // curve.
                    for (int j = 0; j <= 10; ++j)
                    {
                        canvas.DrawPoint(init_x, y_diff, myPaint3);
                        canvas.DrawPoint(5 * X_co_ordinate + init_x, y_diff, myPaint3);
                        canvas.DrawLine(init_x, y_diff, 5 * X_co_ordinate + init_x, y_diff, myPaint);
                        canvas.DrawText(((float)Math.Round((double)temp_y_value, 1)).ToString(), init_x - 20, y_diff, myPaint4);
                        temp_y_value -= y_axis;
                        y_diff += Y_co_ordinate;
                    }
                    
                    Android.Graphics.Path graphPath = new Android.Graphics.Path();
                    PointF p = _arrPoints[0];
                    float p_val = arrSimulatedPressure[0];

                    // Pixels per GPM across the 5 columns; a column width of 150 and a flow
                    // maximum of 125 give 6, so a flow of 100 lands 600 pixels right of init_x.
                    float x = 5 * X_co_ordinate / Great_x_coordinate;

                    // A zero flow puts the point on the left edge; when every flow was zero, the
                    // whole curve shifts half a column to the right.
                    if (x * p.X == 0 || x * p.X == float.NaN)
                    {
                        graphPath.MoveTo(Real_x_coordinate != 0 ? init_x : init_x + X_co_ordinate / 2, p_val);
                        canvas.DrawPoint(Real_x_coordinate != 0 ? init_x : init_x + X_co_ordinate / 2, p_val, myPaint1);
                    }
                    else
                    {
                        graphPath.MoveTo(Real_x_coordinate != 0 ? (x * p.X) + init_x : (x * p.X) + init_x + X_co_ordinate / 2, p_val);
                        canvas.DrawPoint(Real_x_coordinate != 0 ? (x * p.X) + init_x : (x * p.X) + init_x + X_co_ordinate / 2, p_val, myPaint1);
                    }
                        
                    // The remaining points are joined in the order they were generated, from the
                    // static pressure downward, and each is also marked with a dot.
                    for (int i = 1; i < _arrPoints.Length; ++i)
                    {
                        if (x * _arrPoints[i].X == 0 || x * _arrPoints[i].X == float.NaN)
                        {
                            graphPath.LineTo(Real_x_coordinate != 0 ? init_x : init_x + X_co_ordinate / 2, arrSimulatedPressure[i]);
                            canvas.DrawPoint(Real_x_coordinate != 0 ? init_x : init_x + X_co_ordinate / 2, arrSimulatedPressure[i], myPaint1);
                        }
                        else
                        {
                            graphPath.LineTo(Real_x_coordinate != 0 ? (x * _arrPoints[i].X) + init_x : (x * _arrPoints[i].X) + init_x + X_co_ordinate / 2, arrSimulatedPressure[i]);
                            canvas.DrawPoint(Real_x_coordinate != 0 ? (x * _arrPoints[i].X) + init_x : (x * _arrPoints[i].X) + init_x + X_co_ordinate / 2, arrSimulatedPressure[i], myPaint1);
                        }
                    }

                    canvas.DrawPath(graphPath, myPaint5);
                    
                }
                catch (Exception ex)
                {
                    ViewModel.NotifyErrorToUI(ex.Message);
                }
            }
            #endregion
            #region"Calculate"
            /// <summary>
            /// Accepts anything double.Parse reads with NumberStyles.Any under the current culture,
            /// so signs, group separators, currency symbols and exponents pass; a null value fails
            /// in ToString and also returns false.
            /// </summary>
            public static bool IsNumeric(object value)
            {
                try
                {
                    double.Parse(value.ToString(), NumberStyles.Any);
                    return true;
                }
                catch (System.Exception)
                {
                    return false;
                }
            }

            /// <summary>
            /// Returns -1, which callers treat as missing, for text that is not numeric; "NaN" is
            /// rejected first because double.Parse can accept it while a decimal cannot hold it.
            /// </summary>
            public static decimal CVD(string sValue)
            {
                if (sValue == "NaN")
                    return -1;

                if (!IsNumeric(sValue))
                    return -1;

                return Convert.ToDecimal(sValue);
            }

            /// <summary>
            /// Returns -1 when isNull is set, the value is null or its text is not numeric;
            /// otherwise it converts the value's text, so a double argument goes through its string
            /// form.
            /// </summary>
            public static decimal CVD(bool isNull, object objValue)
            {
                if (isNull)
                    return -1;
                else
                {
                    if (objValue == null)
                        return -1;
                    else if (!IsNumeric(objValue.ToString()))
                        return -1;
                    else
                        return Convert.ToDecimal(objValue.ToString());
                }
            }

            /// <summary>
            /// Gives an empty string for isNull or a null value, and otherwise the value's string
            /// form.
            /// </summary>
            public static string GVS(bool isNull, object objValue)
            {
                if (isNull)
                    return "";
                else
                {
                    if (objValue == null)
                        return "";
                    else
                        return Convert.ToString(objValue);
                }
            }

            /// <summary>
            /// Builds a trimmed string from the characters; an exception during the append is
            /// swallowed and whatever was built is returned.
            /// </summary>
            public static string GVS(char[] arrChar)
            {
                StringBuilder objStringBuilder = new StringBuilder();
                try
                {
                    objStringBuilder.Append(arrChar);
                }
                catch (System.Exception)
                {
                }
                return objStringBuilder.ToString().Trim();
            }

            public static string CVS(int iValue)
            {
                return Convert.ToString(iValue, 10);
            }

            /// <summary>
            /// Convert.ToString accepts only bases 2, 8, 10 and 16; any other base throws.
            /// </summary>
            public static string CVS(int iValue, int iBase)
            {
                return Convert.ToString(iValue, iBase);
            }

            public static string CVS(long lValue)
            {
                return Convert.ToString(lValue, 10);
            }

            public static string CVS(long lValue, int iBase)
            {
                return Convert.ToString(lValue, iBase);
            }

            /// <summary>
            /// int.MinValue marks non-numeric text, so a caller that compares the result with 0 or
            /// more treats it as below every valid value.
            /// </summary>
            public static int CVI32(string sValue)
            {
                if (!IsNumeric(sValue))
                    return int.MinValue;
                else
                    return Convert.ToInt32(sValue, 10);
            }

            /// <summary>
            /// Computes round(29.83 * Coefficient * OutLetSize^2 * sqrt(PitotPres)) to a whole
            /// number. Coefficient 0.9, outlet 2.5 and pitot 16 give 29.83 * 0.9 * 6.25 * 4 =
            /// 671.175, which rounds to 671. It returns -1 when an input is missing or a conversion
            /// throws, for example a negative pitot pressure whose square root is NaN.
            /// </summary>
            public static decimal CalculatedFlow(string StaticPres, string PitotPres, string OutLetSize, string Residual, decimal Coefficient)
            {
                decimal CalculatedFlow = -1;

                decimal  Poly = CVD(false, "29.83");
                
                try
                {
                    if ((Coefficient != -1) && !string.IsNullOrEmpty(OutLetSize) && !string.IsNullOrEmpty(PitotPres))
                        CalculatedFlow = Math.Round(CVD(false, Poly * Coefficient * (CVD(OutLetSize) * CVD(OutLetSize)) * Convert.ToDecimal(Math.Sqrt(Convert.ToDouble(PitotPres)))),0);
                }
                catch (Exception ex)
                {
                    return -1;
                }
                return CalculatedFlow;
            }

            /// <summary>
            /// Multiplies the flow by (static - simulated)^0.54 and divides by (static -
            /// residual)^0.54, rounded to a whole number. Flow 671, static 60, residual 40 and
            /// simulated 20 give a factor of about 1.454 and a result of about 976. A simulated
            /// pressure equal to the residual returns the flow unchanged, and one equal to the
            /// static pressure gives 0. The result is 0 when the flow is -1, an input is empty, or
            /// a step throws; static equal to residual throws because it divides by zero.
            /// </summary>
            public static decimal AvailableFlow(decimal CalculatedFlow, string StaticPres, string ResidPres, string SimulatedResidPres)
            {
                decimal AvailableFlow = 0;

                try
                {
                    //(Calculated Flow * Power(D(StaticPres) - D(SimulatedResidPres), 0.54) / D(Power(D(StaticPres) - D(ResidPres), 0.54)))
                    if (CalculatedFlow != -1 && !string.IsNullOrEmpty(StaticPres) && !string.IsNullOrEmpty(ResidPres))
                    {
                        AvailableFlow = Math.Round(CalculatedFlow * (CVD(false, Math.Pow(Convert.ToDouble(StaticPres) - Convert.ToDouble(SimulatedResidPres), 0.54))/ CVD(false, Math.Pow(Convert.ToDouble(StaticPres) - Convert.ToDouble(ResidPres), 0.54))),0);
                        
                    }
                }
                catch (Exception ex)
                {
                    return 0;
                }
                return AvailableFlow;
            }
            #endregion
        }

        #region "Member Variables"
        /// <summary>
        /// The chart being shown; it is replaced each time loading finishes.
        /// </summary>
        GraphChart _graphChart;
        Button btn_HydrantSpecify, btn_HydrantMap, btn_HydrantGraph;
        LinearLayout layout;
        /// <summary>
        /// Loading dialog; each new one first dismisses the previous one.
        /// </summary>
        ProgressDialog objdialog;
        #endregion
        #region"Private Event"
        /// <summary>
        /// Builds an initial chart and sets the hydrant layout; the chart is placed in the layout
        /// only after the view model reports that loading finished.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                _graphChart = new GraphChart(this, ViewModel);
                this.SetContentView(Resource.Layout.HydrantView);
            }
            catch (Exception ex)
            {
                
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            try
            {
                // FindViewById searches the content view, so these lookups depend on the hydrant
                // layout having been set.
                layout = FindViewById<LinearLayout>(Resource.Id.linearlayout);
                
                btn_HydrantSpecify = FindViewById<Button>(Resource.Id.btn_HydrantSpecification);
                btn_HydrantMap = FindViewById<Button>(Resource.Id.btn_HydrantMap);
                btn_HydrantGraph = FindViewById<Button>(Resource.Id.btn_HydrantGraph);

                // Gives the graph button its own background; the other two buttons navigate
                // through the view model.
                btn_HydrantGraph.SetBackgroundColor(Android.Graphics.Color.ParseColor("#a9a9a9"));

                btn_HydrantSpecify.Click += (c, e) =>
                {
                    try
                    {
                        ViewModel.Vm_gotoHydrantSpecification();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };

                btn_HydrantMap.Click += (c, e) =>
                {
                    try
                    {
                        ViewModel.Vm_gotoHydrantMap();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };
            }
            catch(Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                // The handlers are attached before the command runs so its start and finish events
                // are received; OnPause detaches the same handlers, so a later resume does not
                // attach them twice.
                ViewModel.evtUpdateRegLocStart += ViewModel_evtUpdateRegLocStart;
                ViewModel.evtUpdateRegLocFinish += ViewModel_evtUpdateRegLocFinish;
                ViewModel.cmdhydrantgraphClicked.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                ViewModel.evtUpdateRegLocStart -= ViewModel_evtUpdateRegLocStart;
                ViewModel.evtUpdateRegLocFinish -= ViewModel_evtUpdateRegLocFinish;
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        private void ViewModel_evtUpdateRegLocStart()
        {
            try
            {
                // Dismisses any dialog still open so that repeated start events leave only one on
                // screen.
                if (objdialog != null)
                    objdialog.Dismiss();

                objdialog = ProgressDialog.Show(this, "  Hydrant Graph  ", "loading...", true);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        private void ViewModel_evtUpdateRegLocFinish()
        {
            try
            {
                if (objdialog != null)
                    objdialog.Dismiss();

                // A new chart is built because GraphChart reads the view model only in its
                // constructor; the old views are removed so the layout holds exactly one chart.
                _graphChart = new GraphChart(this, ViewModel);
                layout.RemoveAllViewsInLayout();
                layout.RemoveAllViews();
                layout.AddView(_graphChart);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        
        protected override void OnStop()
        {
            base.OnStop();
        }


        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        #endregion
    }
}

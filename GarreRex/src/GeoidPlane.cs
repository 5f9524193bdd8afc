using MathNet.Numerics.LinearAlgebra;

namespace GarreRex
{
    /// <summary>
    /// Fits undulation N = a0 + a1*dx + a2*dy by least squares over measured points, with
    /// coordinates centred on the given means.
    /// </summary>
    public static class GeoidPlane
    {

        #region GeoidPlane Berechnung zur Berechnung der Geoidundulation
        /// <summary>
        /// Berechnung des GeoidPlanes, Algorithmuss von <a href="https://commons.wikimedia.org/wiki/File:GeoidHeightPlaneAlgorithm.svg#/media/File:GeoidHeightPlaneAlgorithm.svg">Wikimedia Foundation</a>
        /// </summary>
        public static sGeoidPlaneParams GetGeoidPlaneParams(double aMeanLocalY, double aMeanLocalX, Vector<double> Ydata, Vector<double> Xdata, Vector<double> GeoidUndus)
        {
            //create the Matrix for x
            var XMatrix = Matrix<double>.Build.Dense(Xdata.Count, 3);
            // Needs at least four points: three give df = 0 and s0 becomes a division by zero;
            // collinear points make the normal matrix singular.
            for (int row = 0; row < Xdata.Count; row++)
            {
                XMatrix[row, 0] = 1;
                // Centring on the mean keeps the normal matrix well conditioned; the returned
                // slopes apply to offsets from these means.
                XMatrix[row, 1] = Xdata[row] - aMeanLocalX;
                XMatrix[row, 2] = Ydata[row] - aMeanLocalY;
            }

            //create the Vector for Y
            var YData = Vector<double>.Build.Dense(Xdata.Count);
            //calculate Estimates
            YData = XMatrix.Transpose().Multiply(XMatrix).Inverse().Multiply(XMatrix.Transpose()).Multiply(GeoidUndus);
            //calculate V
            var v = Vector<double>.Build.Dense(Xdata.Count);
            // Residuals v = N - X*a; s0 = sqrt(v·v / (n-3)), e.g. v·v = 0.0008 over 5 points gives
            // sqrt(0.0004) = 0.02.
            v = ((-XMatrix.Multiply(YData)) + GeoidUndus);
            //calculate Degrees of Freedom
            int df = Xdata.Count - 3;
            //calculate S0
            var S0_d = System.Math.Sqrt((v.DotProduct(v) / df));
            // Rückgabe
            return new sGeoidPlaneParams() { e2 = YData[1], e1 = YData[2], s0_d = S0_d, v = v, vtranslation = YData[0] };

        }
        #endregion
    }
}

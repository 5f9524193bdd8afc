/*
 * Stores one named view of a VectorDraw drawing and moves it both ways between this object and a
 * VectorDraw layout or viewport. A view is its size, center, azimuth, tilt and twist in degrees, a
 * three-part offset, a perspective flag, focal length, lens angle and render mode. SetLayout and
 * SetViewPort push the stored values out, building the world-to-view matrix from the angles and
 * offset. The GetLayOut overloads read a layout or viewport back into the fields, turning radians
 * into degrees. Serialize writes the whole object as XML, and Serialize_NameWithTimestamp builds a
 * time-stamped path under the local application data folder and hands it to Serialize.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using aldenor.GEO;

namespace aldenor.VDRAW
{
    [Serializable]
    public partial class CL_VdView
    {
        //--- Daten ------------------------------------------------------
        private String m_csViewName;
        private double m_dViewSize;
        private Point3D m_clViewCenter;
        /// <summary>
        /// Azimuth, tilt and twist are kept in degrees. World2ViewMatrix converts them to radians,
        /// and GetLayOut converts back.
        /// </summary>
        private double m_dAzimouth;
        private double m_dTilt;
        private double m_dTwist;
        private bool m_bVdPerspectiveMod = false;
        private double m_dViewFocalLength = 0;
        private double m_dViewLensAngle = 0;
        private int m_nViewRenderMode = 0;

        //------------------------------------------------
        private int m_nVersion;
        /// <summary>
        /// Version always returns this current number, so XML output always carries 1. When
        /// XmlSerializer loads a file, it passes the stored number to the Version setter, which
        /// puts it in m_nVersion, and LoadedVersion reports it.
        /// </summary>
        private int m_nAktVersion = 1;
        /// <summary>
        /// World2ViewMatrix and both GetLayOut overloads index elements 0 to 2, so any array
        /// assigned through Offset needs at least three elements. The constructor supplies three
        /// zeros.
        /// </summary>
        private double[] m_dOffset = null;
        public String ViewName
        {
            get { return m_csViewName; }
            set { m_csViewName = value; }
        }
        public double ViewSize
        {
            get { return m_dViewSize; }
            set { m_dViewSize = value; }
        }
        public Point3D ViewCenter
        {
            get { return m_clViewCenter; }
            set
            {
                if (value != m_clViewCenter)
                {
                    m_clViewCenter = value;
                }
            }
        }
        public bool VdPerspectiveMod
        {
            get { return m_bVdPerspectiveMod; }
            set { m_bVdPerspectiveMod = value; }
        }
        public int ViewRenderMode
        {
            get { return m_nViewRenderMode; }
            set { m_nViewRenderMode = value; }
        }
        public double ViewLensAngle
        {
            get { return m_dViewLensAngle; }
            set { m_dViewLensAngle = value; }
        }
        public double ViewFocalLength
        {
            get { return m_dViewFocalLength; }
            set { m_dViewFocalLength = value; }
        }
        public double Azimouth
        {
            get { return m_dAzimouth; }
            set { m_dAzimouth = value; }
        }
        public double Tilt
        {
            get { return m_dTilt; }
            set { m_dTilt = value; }
        }
        public double Twist
        {
            get { return m_dTwist; }
            set { m_dTwist = value; }
        }
        public double[] Offset
        {
            get { return m_dOffset; }
            set { m_dOffset = value; }
        }
        public int Version
        {
            get { return m_nAktVersion; }
            set { m_nVersion = value; }
        }
        public int LoadedVersion
        {
            get { return m_nVersion; }
        }
        /// <summary>
        /// Builds a new matrix on every get. The three angles are converted from degrees to radians
        /// and set as view angles. The offset then goes into the fourth column. Example with
        /// defaults: azimuth 270, tilt 90, twist 0 become 3π/2, π/2 and 0, and the offset is (0, 0,
        /// 0).
        /// </summary>
        public VectorDraw.Geometry.Matrix World2ViewMatrix
        {
            get
            {
                VectorDraw.Geometry.Matrix clMatrix = new VectorDraw.Geometry.Matrix();
                clMatrix.SetToViewAngles(VectorDraw.Geometry.Globals.DegreesToRadians(m_dAzimouth),
                                         VectorDraw.Geometry.Globals.DegreesToRadians(m_dTilt),
                                         VectorDraw.Geometry.Globals.DegreesToRadians(m_dTwist));
                // These cells are written after SetToViewAngles, so the stored offset is what they
                // finally hold.
                clMatrix.A03 = m_dOffset[0];
                clMatrix.A13 = m_dOffset[1];
                clMatrix.A23 = m_dOffset[2];
                return clMatrix;
            }
        }
        /// <summary>
        /// Default view: size 500, centered at (500, 500, 0), azimuth 270, tilt 90, parallel
        /// projection, render mode 1, version 0 until a load sets it.
        /// </summary>
        public CL_VdView()
        {
            m_csViewName = "*NN*";
            m_dViewSize = 500;
            m_clViewCenter = new Point3D(500, 500, 0);
            m_dAzimouth = 270;
            m_dTilt = 90;
            m_dTwist = 0;
            m_bVdPerspectiveMod = false;
            m_dViewFocalLength = 0;
            m_dViewLensAngle = 0;
            m_nViewRenderMode = 1;
            m_nVersion = 0;
            m_dOffset = new double[3];
        }
        /// <summary>
        /// Pushes every stored value into the layout, with the matrix rebuilt through
        /// World2ViewMatrix. SetViewPort below does the same for a viewport.
        /// </summary>
        public void SetLayout(VectorDraw.Professional.vdPrimaries.vdLayout vdAktLayout)
        {
            vdAktLayout.World2ViewMatrix = World2ViewMatrix;
            vdAktLayout.PerspectiveMod = m_bVdPerspectiveMod ? VectorDraw.Render.vdRender.VdConstPerspectiveMod.vdPerspective : VectorDraw.Render.vdRender.VdConstPerspectiveMod.vdParallel;
            vdAktLayout.FocalLength = m_dViewFocalLength;
            vdAktLayout.LensAngle = m_dViewLensAngle;
            // The stored int is cast straight to vdRender.Mode, so it must be a value that enum
            // accepts. GetLayOut stores it back with the reverse cast.
            vdAktLayout.RenderMode = (VectorDraw.Render.vdRender.Mode)m_nViewRenderMode;
            vdAktLayout.ViewSize = m_dViewSize;
            vdAktLayout.ViewCenter = new VectorDraw.Geometry.gPoint(m_clViewCenter.X, m_clViewCenter.Y, m_clViewCenter.Z);
        }
        public void SetViewPort(VectorDraw.Professional.vdFigures.vdViewport vdViewport)
        {
            vdViewport.World2ViewMatrix = World2ViewMatrix;
            vdViewport.PerspectiveMod = m_bVdPerspectiveMod ? VectorDraw.Render.vdRender.VdConstPerspectiveMod.vdPerspective : VectorDraw.Render.vdRender.VdConstPerspectiveMod.vdParallel;
            vdViewport.FocalLength = m_dViewFocalLength;
            vdViewport.LensAngle = m_dViewLensAngle;
            vdViewport.RenderMode = (VectorDraw.Render.vdRender.Mode)m_nViewRenderMode;
            vdViewport.ViewSize = m_dViewSize;
            vdViewport.ViewCenter = new VectorDraw.Geometry.gPoint(m_clViewCenter.X, m_clViewCenter.Y, m_clViewCenter.Z);
        }
        /// <summary>
        /// Reverse of SetViewPort. The angles come out of the matrix in radians, straight into the
        /// fields through out parameters, and are then converted in place. For example, a tilt of
        /// π/2 becomes 90.
        /// </summary>
        public void GetLayOut(VectorDraw.Professional.vdFigures.vdViewport vdViewport)
        {
            VectorDraw.Geometry.Vector clOffVek;
            // The offset vector returned here is not used. The offset is read from the matrix
            // cells below instead.
            vdViewport.World2ViewMatrix.GetWorldToViewProperties(out clOffVek, out m_dAzimouth, out m_dTilt, out m_dTwist);
            m_dAzimouth = VectorDraw.Geometry.Globals.RadiansToDegrees(m_dAzimouth);
            m_dTilt = VectorDraw.Geometry.Globals.RadiansToDegrees(m_dTilt);
            m_dTwist = VectorDraw.Geometry.Globals.RadiansToDegrees(m_dTwist);
            //-----------------------------
            m_dOffset[0] = vdViewport.World2ViewMatrix.A03;
            m_dOffset[1] = vdViewport.World2ViewMatrix.A13;
            m_dOffset[2] = vdViewport.World2ViewMatrix.A23;
            //-----------------------------
            m_bVdPerspectiveMod = vdViewport.PerspectiveMod == VectorDraw.Render.vdRender.VdConstPerspectiveMod.vdPerspective;
            m_dViewFocalLength = vdViewport.FocalLength;
            m_dViewLensAngle = vdViewport.LensAngle;
            m_nViewRenderMode = (int)vdViewport.RenderMode;
            m_dViewSize = vdViewport.ViewSize;
            // Writes into the existing center object instead of replacing it, so m_clViewCenter
            // must not be null. The constructor creates one.
            m_clViewCenter.Set(vdViewport.ViewCenter.x, vdViewport.ViewCenter.y, vdViewport.ViewCenter.z);
        }
        public void GetLayOut(VectorDraw.Professional.vdPrimaries.vdLayout clVdLayout)
        {
            VectorDraw.Geometry.Vector clOffVek;
            clVdLayout.World2ViewMatrix.GetWorldToViewProperties(out clOffVek, out m_dAzimouth, out m_dTilt, out m_dTwist);
            m_dAzimouth = VectorDraw.Geometry.Globals.RadiansToDegrees(m_dAzimouth);
            m_dTilt = VectorDraw.Geometry.Globals.RadiansToDegrees(m_dTilt);
            m_dTwist = VectorDraw.Geometry.Globals.RadiansToDegrees(m_dTwist);
            //-----------------------------
            m_dOffset[0] = clVdLayout.World2ViewMatrix.A03;
            m_dOffset[1] = clVdLayout.World2ViewMatrix.A13;
            m_dOffset[2] = clVdLayout.World2ViewMatrix.A23;
            //-----------------------------
            m_bVdPerspectiveMod = clVdLayout.PerspectiveMod == VectorDraw.Render.vdRender.VdConstPerspectiveMod.vdPerspective;
            m_dViewFocalLength = clVdLayout.FocalLength;
            m_dViewLensAngle = clVdLayout.LensAngle;
            m_nViewRenderMode = (int)clVdLayout.RenderMode;
            m_dViewSize = clVdLayout.ViewSize;
            m_clViewCenter.Set(clVdLayout.ViewCenter.x, clVdLayout.ViewCenter.y, clVdLayout.ViewCenter.z);
        }
        /// <summary>
        /// Sets the name first, then delegates to the one-argument overload to fill in the rest.
        /// </summary>
        public void GetActiveLayOut(VectorDraw.Professional.vdObjects.vdDocument vdDocument, string csName)
        {
            m_csViewName = csName;
            GetActiveLayOut(vdDocument);
        }
        /// <summary>
        /// A null or empty path returns without writing anything. An existing file is overwritten.
        /// </summary>
        public void Serialize(string csFileName)
        {
            if (csFileName == null || !(csFileName.Length > 0))
                return;

            TextWriter clStreamWriter = null;
            try
            {
                clStreamWriter = new StreamWriter(csFileName);
                // GetType() makes the serializer use the runtime type of this object.
                XmlSerializer clXmlSerializer = new XmlSerializer(GetType());
                clXmlSerializer.Serialize(clStreamWriter, this);
            }
            finally
            {
                // Runs even if serialization throws, so the file is closed. The exception still
                // reaches the caller.
                if (clStreamWriter != null)
                    clStreamWriter.Close();
            }
        }

        public void Serialize_NameWithTimestamp(string csSubFolder)
        {
            // Without a view name there is nothing to build the file name from, so nothing is
            // written.
            if (string.IsNullOrEmpty(m_csViewName))
                return;

            // Pfad zum LocalApplicationData-Ordner
            string csBasis = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            // Optionalen Unterordner anhängen (z. B. Anwendungsname)
            string csZielOrdner = Path.Combine(csBasis, csSubFolder);

            // Dateiname mit Zeitstempel generieren
            string csDateiName = string.Format("{0}_{1:yyyyMMdd_HHmmss}.xml", string.Join("_", m_csViewName.Split(Path.GetInvalidFileNameChars())), DateTime.Now);
            // The file name is the view name with characters invalid in file names replaced by
            // underscores, an underscore, an 8-digit date, an underscore, a
            // 6-digit 24-hour time, then ".xml". Two saves of the same view within one second
            // produce the same name. The folder must already exist, otherwise Serialize throws
            // to the caller. A null csSubFolder makes Path.Combine
            // throw before Serialize is reached.
            string csDateiPfad = Path.Combine(csZielOrdner, csDateiName);

            // Bestehende Serialize-Methode aufrufen
            Serialize(csDateiPfad);
        }

    }
}

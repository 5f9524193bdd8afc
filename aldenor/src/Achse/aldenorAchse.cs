using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.Constants;
using VectorDraw.Geometry;
using aldenor.GEO;
using aldenor.Tools;
using aldenor.VDRAW;

namespace aldenor.Achse
{
	/// <summary>
	/// Diese Klasse kann als Rechts- oder Hoch-Achse verwandt werden.
	/// Es sind auch verschiedene Gitter einstellbar.
	/// Um die Achse wiederherzustellen, muss ihr ein Entity im vdDocument zugeordnet sein.
	/// Aktuell wird zur Zeit noch kein komplexes Diagramm in dieser Klasse verwaltet. Die
	/// Zusammenhänge liegen in der Applikation xdDGM , xdDGM2, xdBG !
	/// Eine andere Möglichkeit ist, mehrere Achsen untereinander zu zeichenn, also Y-Koor-
	/// dinante ist immer 0, und X Koordinate gibt den Versatz an.
	/// </summary>
	/// <seealso cref="aldenor.Achse.aldenorAchse"/>
	public class aldenorAchse
	{
		/// <summary>
		/// Der Grid ist abgeschaltet.
		/// </summary>
		public const int ALDENOR_DIAGRAMM_GRID_NO = 0;
		/// <summary>
		/// Der Grid wird ON rechts angezeigt.
		/// </summary>
		public const int ALDENOR_DIAGRAMM_GRID_R = 1;
		/// <summary>
		/// Der Grid wird oben angezeigt.
		/// </summary>
		public const int ALDENOR_DIAGRAMM_GRID_H = 2;
		/// <summary>
		/// In den Grid werden die PunktNr angezeigt.
		/// </summary>
		public const int ALDENOR_DIAGRAMM_GRID_PKTNR = 4;
		/// <summary>
		/// Der Grid wird durchgehend angezeigt.
		/// </summary>
		public const int ALDENOR_DIAGRAMM_GRID_LINE = 16;
		/// <summary>
		/// Im Grid werden Markierungen angezeigt.
		/// </summary>
		public const int ALDENOR_DIAGRAMM_GRID_MARKS = 32;
		/// <summary>
		/// XED-Kennung einer Achse.
		/// </summary>
		public const int ALDENOR_ACHSE_XED = 20000;
		/// <summary>
		/// XED-Kennung der Achslinie.
		/// </summary>
		public const int ALDENOR_ACHSE_XED_BASIS = 20001;
		/// <summary>
		/// XED-Kennung des Gitters.
		/// </summary>
		public const int ALDENOR_ACHSE_XED_GRID = 20002;
		/// <summary>
		/// XED-Kennung der Markierungen.
		/// </summary>
		public const int ALDENOR_ACHSE_XED_TICKS = 20003;
		/// <summary>
		/// XED-Kennung der Markierungstexte.
		/// </summary>
		public const int ALDENOR_ACHSE_XED_TICKS_TEXT = 20004;
		/// <summary>
		/// XED-Kennung der Legende.
		/// </summary>
		public const int ALDENOR_ACHSE_XED_LEGENDE = 20005;
		/// <summary>
		/// XED-Kennung der Punkt-Markierungen.
		/// </summary>
		public const int ALDENOR_ACHSE_XED_TICKS_PKT = 20006;
		/// <summary>
		/// XED-Kennung der Punkt-Texte.
		/// </summary>
		public const int ALDENOR_ACHSE_XED_PKT_TEXT = 20007;
		/// <summary>
		/// XED-Kennung einer Linie.
		/// </summary>
		public const int ALDENOR_ACHSE_XED_LINE = 20008;
		public const int XED_BG_ACHSLINIE_OLD = 9970;
		public const int XED_BG_ACHSLINIE_DYN = 9971;
		public const int XED_BG_ACHSLINIE = 9972;
		public const int DGM_XDKZ_ACHSLINIE = 9000;
		public const int DGM_XDKZ_ACHSE_0 = 9001;
		// Ausrichtungen der Texte
		private const VdConstVerJust VERJUST_BASIS = (VdConstVerJust)0;
		private const VdConstVerJust VERJUST_UNTEN = (VdConstVerJust)8;
		private const VdConstVerJust VERJUST_MITTE = (VdConstVerJust)100;
		private const VdConstHorJust HORJUST_LINKS = (VdConstHorJust)0;
		private const VdConstHorJust HORJUST_RECHTS = (VdConstHorJust)2;
		private const VdConstHorJust HORJUST_MITTE = (VdConstHorJust)6;
		internal eAchsTyp m_eTyp;										// Achsen-Typ
		internal eAchsVersion m_eVersion;								// Version
		internal String m_szMaske;										// Datum-Format-Maske
		internal DateTime m_dtMinDate;									// min. Datum
		internal DateTime m_dtMaxDate;									// max. Datum
		internal int m_nStep;											// Schrittweite für die Ticks
		internal int m_nStepTxt;										// Schrittweite für den Text
		internal eTicksEvery m_eDoStep;									// Tage, Monate, Jahre...
		internal eTicksEvery m_eDoStepTxt;
		internal double m_dMin;											// Minimum
		internal double m_dMax;											// Maximum
		internal bool m_bDoNoMarke;
		internal double m_dNoMarke;
		internal double m_dStep;										// Markierung. Option
		internal double m_dStepTxt;										// Text. Option
		internal String m_szFormat;										// Format des Textes
		internal double m_dFaktorFmt;
		internal int m_nFarbe;											// Farbe
		internal double m_dTextHoehe;									// Schrift-Höhe
		internal double m_dLenMarks;									// Länge der Markierungen
		internal Boolean m_bSaveGrid;									// true:soll Kooridinaten im  Liste speichern
		internal eAchsRichtung m_eRichtung;								// Achsenrichtung
		internal eAchsAusrichtung m_eAusrichtung;						// Ausrichtung der Achse
		internal Boolean m_bTextLinksUnten;								// Flag für: links unten oder eben andersrum.
		internal int m_nJedenNtenPunkt;									// Bei PktNr: jede wievielte wird angezeigt
		internal double m_dMasstab;										// Maßstab für die Achse
		internal String m_szLegende;									// Legendentext der Achse
		internal Point3D m_clBasePoint;									// Nullpunkt
		internal Point3D m_clBasePointOrg;								// Original Nullpunkt. Für das Diagramms, ein Textstil eröffnen.
		internal Boolean m_bOldBasePoint;								// Neue BasePoint-Implementierung oder alte.
		internal int m_nGridTyp;										// Flage für Art des Grids
		internal List<double> m_liGrid;									// Speicher für alle grid-Linien
		internal double m_dGesamtLaenge;								// Gesamtlänge [m] der Achse in der Realität
		internal double m_dGesamtLaengePlt;								// Gesamtlänge [plt] der Achse im Plot auf dem Papier
		internal String m_szLayer;
		internal String m_szApplikation;
		internal int m_nId;												// ID, um auf weitere Informationen zu kommen.
		internal int m_nAppXED;											// Ist die Basis-Kennung bei der Applikation
		internal int m_nAppKennung;										// Ist die xdRecord1-Kennung bei der Applikation
		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="eTyp">Datum oder Werte.</param>
		/// <param name="eRichtung">Rechts-oder Hoch-Achse?</param>
		public aldenorAchse(eAchsTyp eTyp, eAchsRichtung eRichtung)
		{
			m_eVersion = eAchsVersion.VERSION_1;
			// SetTyp fills in the type-specific defaults, so it must run before the general
			// defaults below; it does not set the layer or the base point.
			SetTyp(eTyp);
			m_nFarbe = 7;
			m_dTextHoehe = 5.0;
			m_dLenMarks = 0.0;
			m_eRichtung = eRichtung;
			// A vertical axis draws horizontal grid lines and needs the H flag; a horizontal axis
			// needs the R flag. The LINE flag selects full-length lines over short marks.
			if (m_eRichtung == eAchsRichtung.Vertikal) m_nGridTyp = ALDENOR_DIAGRAMM_GRID_H | ALDENOR_DIAGRAMM_GRID_LINE;
			else m_nGridTyp = ALDENOR_DIAGRAMM_GRID_R | ALDENOR_DIAGRAMM_GRID_LINE;
			m_eAusrichtung = eAchsAusrichtung.Horizontal;
			m_bTextLinksUnten = true;
			m_nJedenNtenPunkt = 1;
			m_bSaveGrid = true;
			m_liGrid = new List<double>();
			// These fields stay empty or -1 until SetApplikation is called; they are written into
			// every extended-data record, and -1 also becomes part of the group name.
			m_szApplikation = "";	// -->SetApplikation()
			m_nId = -1;				// -->SetApplikation()
			m_nAppXED = -1;			// -->SetApplikation()
			m_nAppKennung = -1;		// -->SetApplikation()
			m_clBasePoint = new Point3D(0.0, 0.0, 0.0);
			m_clBasePointOrg = new Point3D(0.0, 0.0, 0.0);
			m_bOldBasePoint = false;
		}
		/// <summary>
		/// Rückgabe der Versionsnummer.
		/// </summary>
		public eAchsVersion Version
		{
			get { return m_eVersion; }
			set { m_eVersion = value; }
		}
		/// <summary>
		/// Rückgabe des Typs.
		/// </summary>
		public eAchsTyp Typ
		{
			get { return m_eTyp; }
			set { m_eTyp = value; }
		}
		/// <summary>
		/// Rückgabe des Applikationsnamen.
		/// </summary>
		public String Applikation
		{
			get { return m_szApplikation; }
			set { m_szApplikation = value; }
		}
		/// <summary>
		/// Rückgabe der AppKennung.
		/// </summary>
		public int AppKennung
		{
			get { return m_nAppKennung; }
			set { m_nAppKennung = value; }
		}
		/// <summary>
		/// Rückgabe der AppXEDKennung.
		/// </summary>
		public int AppXEDKennung
		{
			get { return m_nAppXED; }
		}
		/// <summary>
		/// Rückgabe des Layers.
		/// </summary>
		public String Layer
		{
			get { return m_szLayer; }
			set { m_szLayer = value; }
		}
		/// <summary>
		/// Rückgabe des Datum-Realisationswert.
		/// </summary>
		public DateTime MinDate
		{
			get { return m_dtMinDate; }
			set { m_dtMinDate = value; }
		}
		/// <summary>
		/// Rückgabe des Datum-Endwert.
		/// </summary>
		public DateTime MaxDate
		{
			get { return m_dtMaxDate; }
			set { m_dtMaxDate = value; }
		}
		/// <summary>
		/// Rückgabe des Maske für die Formatierung der Datums.
		/// </summary>
		public String DateFormat
		{
			get { return m_szMaske; }
			set { m_szMaske = value; }
		}
		/// <summary>
		/// Rückgabe der Schrittweite für Ticks beim Datum.
		/// </summary>
		public int StepTicksDate
		{
			get { return m_nStep; }
			set { m_nStep = value; }
		}
		/// <summary>
		/// Rückgabe der Schrittweite für den Text beim Datum.
		/// </summary>
		public int StepTextDate
		{
			get { return m_nStepTxt; }
			set { m_nStepTxt = value; }
		}
		/// <summary>
		/// Bei Datum wird alle Tage, Monate, Jahre gezeichnet.
		/// </summary>
		public eTicksEvery DoStepTicksDate
		{
			get { return m_eDoStep; }
			set { m_eDoStep = value; }
		}
		/// <summary>
		/// Bei Datum wird alle Tage, Monate, Jahre der Text angezeigt.
		/// </summary>
		public eTicksEvery DoStepTextDate
		{
			get { return m_eDoStepTxt; }
			set { m_eDoStepTxt = value; }
		}
		/// <summary>
		/// Rückgabe des Wert-Minimum.
		/// </summary>
		public double MinValue
		{
			get { return m_dMin; }
			set { m_dMin = value; }
		}
		/// <summary>
		/// Rückgabe des Wert-Maximum.
		/// </summary>
		public double MaxValue
		{
			get { return m_dMax; }
			set { m_dMax = value; }
		}
		/// <summary>
		/// Bei Werten wird bei das letzte zu zeichnende Intervall etwas vergrößert. Das bezieht sich auf Gitter/Tick.
		/// </summary>
		public bool DoNoMarkeValue
		{
			get { return m_bDoNoMarke; }
			set { m_bDoNoMarke = value; }
		}
		/// <summary>
		/// Rückgabe des Wertes wo etwas vergrößert werden soll.
		/// </summary>
		public double NoMarkeAtValue
		{
			get { return m_dNoMarke; }
			set { m_dNoMarke = value; }
		}
		/// <summary>
		/// Bei Wertetyp: Rückgabe des Schrittweite der Markierung.
		/// </summary>
		public double StepTicksValue
		{
			get { return m_dStep; }
			set { m_dStep = value; }
		}
		/// <summary>
		/// Bei Wertetyp: Schrittweite des Textes.
		/// </summary>
		public double StepTextValue
		{
			get { return m_dStepTxt; }
			set { m_dStepTxt = value; }
		}
		/// <summary>
		/// Rückgabe des Schrittweite des Textes.
		/// </summary>
		public string FormatValue
		{
			get { return m_szFormat; }
			set { m_szFormat = value; }
		}
		/// <summary>
		/// Rückgabe des Faktors für die Format-Textausgabe.
		/// </summary>
		public double FaktorFormatValue
		{
			get { return m_dFaktorFmt; }
			set { m_dFaktorFmt = value; }
		}
		/// <summary>
		/// Rückgabe des Maßstabes für die Achse/für das Diagramm.
		/// </summary>
		public double Massstab
		{
			get { return m_dMasstab; }
			set { m_dMasstab = value; }
		}
		/// <summary>
		/// Rückgabe der Legendentext der Achse.
		/// </summary>
		public String Legende
		{
			get { return m_szLegende; }
			set { m_szLegende = value; }
		}
		/// <summary>
		/// Rückgabe des Längen des Markierungsstriches.
		/// </summary>
		public double LengthMarks
		{
			get { return m_dLenMarks; }
			set { m_dLenMarks = value; }
		}
		/// <summary>
		/// Rückgabe des SAchenfarbe.
		/// </summary>
		public int Farbe
		{
			get { return m_nFarbe; }
			set { m_nFarbe = value; }
		}
		/// <summary>
		/// Rückgabe des Schrifthöhe.
		/// </summary>
		public double TextHeight
		{
			get { return m_dTextHoehe; }
			set { m_dTextHoehe = value; }
		}
		/// <summary>
		/// Rückgabe der Achsrichtung.
		/// </summary>
		public eAchsRichtung Richtung
		{
			get { return m_eRichtung; }
			set { m_eRichtung = value; }
		}
		/// <summary>
		/// Rückgabe der Achsausrichtung.
		/// </summary>
		public eAchsAusrichtung AchsAusrichtung
		{
			get { return m_eAusrichtung; }
			set { m_eAusrichtung = value; }
		}
		/// <summary>
		/// Ist die Position des Anfangspunktes unten links?
		/// </summary>
		public bool TextLinksUnten
		{
			get { return m_bTextLinksUnten; }
			set { m_bTextLinksUnten = value; }
		}
		/// <summary>
		/// Bei Grid: jede wievielte Marke hat wo einen Grid.
		/// </summary>
		public int JedenNtenPunkt
		{
			get { return m_nJedenNtenPunkt; }
			set { m_nJedenNtenPunkt = value; }
		}
		/// <summary>
		/// Rückgabe des Anfangspunktes.
		/// </summary>
		public Point3D BasePoint
		{
			get { return m_clBasePoint; }
			set {
				// The point is copied, so later changes to the caller's point do not move the
				// axis.
				m_clBasePoint = new Point3D(value);
			}
		}
		/// <summary>
		/// Rückgabe des Original-Anfangspunktes.
		/// </summary>
		public Point3D BasePointOrg
		{
			get { return m_clBasePointOrg; }
			set { m_clBasePointOrg = new Point3D(value); }
		}
		/// <summary>
		/// ist es die alte Definitionsversion oder die neue.
		/// </summary>
		public Boolean OldBasePoint
		{
			get { return m_bOldBasePoint; }
			set { m_bOldBasePoint = value; }
		}
		/// <summary>
		/// Wie lang ist die Achse in echt.
		/// </summary>
		public double GesamtLaenge
		{
			get { return m_dGesamtLaenge; }
			set { m_dGesamtLaenge = value; }
		}
		/// <summary>
		/// Wie lang ist die Achse im Plot-Format.
		/// </summary>
		public double GesamtLaengePlt
		{
			get { return m_dGesamtLaengePlt; }
			set { m_dGesamtLaengePlt = value; }
		}
		/*------------------------------------------------------------
		 * Berechnet mir den optimalen StepWert anhand der Anzahl der Punkte
		 * und der Gesamtlänge
		 *------------------------------------------------------------*/
		/// <summary>
		/// Berechnung der Schrittweite anhand von Gesamtlänge und Anzahl der Intervalle.
		/// </summary>
		/// <param name="range"></param>
		/// <param name="targetSteps"></param>
		/// <returns></returns>
		public static double CalcStepSize(double range, double targetSteps) {
			// calculate an initial guess at step size
			double tempStep = range / targetSteps;

			// get the magnitude of the step size
			double mag = Math.Floor(Math.Log10(tempStep));
			double magPow = Math.Pow(10, mag);

			// calculate most significant digit of the new step size
			double magMsd = (int)(tempStep/magPow + 0.5);

			// promote the MSD to either 1, 2, or 5
			if (magMsd > 5.0)
				magMsd = 10.0;
			else if (magMsd > 2.5)
				magMsd = 5.0;
			else if (magMsd > 1.0)
				magMsd = 2.5;

			// shift the magnitude and use it to shift the MSD
			return magMsd * magPow;
		}
		/*------------------------------------------------------------
		 * Info des Diagramms. Nur paar Parameter. KnowHow
		 *------------------------------------------------------------*/
		/// <summary>
		/// Zeige einige Daten des Diagramms mit Command-Line-Info.
		/// </summary>
		/// <param name="clVdDocument">Entrity-Modell-Document.</param>
		/// <param name="bKurzInfo">true:wenige Informationen.</param>
		public void Info(vdDocument clVdDocument, Boolean bKurzInfo) {
			if(m_eRichtung == eAchsRichtung.Horizontal) { clVdDocument.Prompt("\r\nRichtung:          Rechtsachse"); clVdDocument.Prompt(null); }
			else if(m_eRichtung == eAchsRichtung.Vertikal) { clVdDocument.Prompt("\r\nRichtung:          Hochachse"); clVdDocument.Prompt(null); }
			if(bKurzInfo) {
				clVdDocument.Prompt(String.Format("\r\nMaßstab:           {0:F2}\n", m_dMasstab)); clVdDocument.Prompt(null);
			}
			else {
				if(m_eTyp == eAchsTyp.Date) { clVdDocument.Prompt("\r\nTyp:               Datum"); clVdDocument.Prompt(null); }
				else if(m_eTyp == eAchsTyp.Value) { clVdDocument.Prompt("\r\nTyp:               Wert"); clVdDocument.Prompt(null); }
				if(m_eAusrichtung == eAchsAusrichtung.Vertikal) { clVdDocument.Prompt("\r\nAusrichtung:       vertikal"); clVdDocument.Prompt(null); }
				else if(m_eAusrichtung == eAchsAusrichtung.Horizontal) { clVdDocument.Prompt("\r\nAusrichtung:       horizontal"); clVdDocument.Prompt(null); }
				clVdDocument.Prompt(String.Format("\r\nVersion:           {0}", m_eVersion)); clVdDocument.Prompt(null);
				clVdDocument.Prompt(String.Format("\r\nId:                {0}", m_nId)); clVdDocument.Prompt(null);
				clVdDocument.Prompt(String.Format("\r\nFarbe:             {0}", m_nFarbe)); clVdDocument.Prompt(null);
				clVdDocument.Prompt(String.Format("\r\nTexthöhe:          {0:F2}", m_dTextHoehe)); clVdDocument.Prompt(null);
				clVdDocument.Prompt(String.Format("\r\nTextposition uli:  {0}", m_bTextLinksUnten)); clVdDocument.Prompt(null);
				clVdDocument.Prompt(String.Format("\r\nGitter:            {0}, {1}", m_nGridTyp, m_bSaveGrid)); clVdDocument.Prompt(null);
				clVdDocument.Prompt(String.Format("\r\nBasis:             {0:F3}, {1:F3}", m_clBasePointOrg.X, m_clBasePointOrg.Y)); clVdDocument.Prompt(null);
				clVdDocument.Prompt(String.Format("\r\nLänge:             {0:F3}, {1:F3}", m_dGesamtLaenge, m_dGesamtLaengePlt)); clVdDocument.Prompt(null);
				if(m_eTyp == eAchsTyp.Date) {
					clVdDocument.Prompt(String.Format("\r\nMaske:             {0}", m_szMaske)); clVdDocument.Prompt(null);
					// The dates are shown with the display mask; an empty or invalid mask gives a
					// different text or throws.
					clVdDocument.Prompt(String.Format("\r\nmin. Datum:        {0}", m_dtMinDate.ToString(m_szMaske))); clVdDocument.Prompt(null);
					clVdDocument.Prompt(String.Format("\r\nmax. Datum:        {0}", m_dtMaxDate.ToString(m_szMaske))); clVdDocument.Prompt(null);
					clVdDocument.Prompt(String.Format("\r\nSchrittweite:      {0}, {1}", m_nStep, m_eDoStep)); clVdDocument.Prompt(null);
					clVdDocument.Prompt(String.Format("\r\nSchrittweite Text: {0}, {1}", m_nStepTxt, m_eDoStepTxt)); clVdDocument.Prompt(null);
				}
				else if(m_eTyp == eAchsTyp.Value) {
					clVdDocument.Prompt(String.Format("\r\nmin. Wert:         {0:F2}", m_dMin)); clVdDocument.Prompt(null);
					clVdDocument.Prompt(String.Format("\r\nmax. Wert:         {0:F2}", m_dMax)); clVdDocument.Prompt(null);
					clVdDocument.Prompt(String.Format("\r\nno Marke:          {0}, {1:F2}", m_bDoNoMarke, m_dNoMarke)); clVdDocument.Prompt(null);
					clVdDocument.Prompt(String.Format("\r\nSchrittweite:      {0:F2}", m_dStep)); clVdDocument.Prompt(null);
					clVdDocument.Prompt(String.Format("\r\nSchrittweite Text: {0:F2}", m_dStepTxt)); clVdDocument.Prompt(null);
					clVdDocument.Prompt(String.Format("\r\nFormat:            {0}", m_szFormat)); clVdDocument.Prompt(null);
				}
				clVdDocument.Prompt(String.Format("\r\nMaßstab:           {0:F2}", m_dMasstab)); clVdDocument.Prompt(null);
				clVdDocument.Prompt(String.Format("\r\nLegende:           {0}", m_szLegende)); clVdDocument.Prompt(null);
				clVdDocument.Prompt(String.Format("\r\nLayer:             {0}", m_szLayer)); clVdDocument.Prompt(null);
			}
		}
		/*------------------------------------------------------------
		 * Gebe mir einige Daten des Diagramms als String zurück.
		 *------------------------------------------------------------*/
		/// <summary>
		/// Gebe mir einige Daten des Diagramms als String zurück.
		/// </summary>
		/// <param name="bKurzInfo">true:wenige Informationen.</param>
		/// <returns>Information zum Diagramm als String.</returns>
		public String Get_InfoText(Boolean bKurzInfo) {
			String szInfo = String.Empty;
			if(m_eRichtung == eAchsRichtung.Horizontal) szInfo = "Richtung:\t\tRechtsachse";
			else if(m_eRichtung == eAchsRichtung.Vertikal) szInfo = "Richtung:\t\tHochachse";
			if(bKurzInfo) {
				szInfo += String.Format("\r\nMaßstab:\t\t{0:F2}", m_dMasstab);
			}
			else {
				if(m_eTyp == eAchsTyp.Date) szInfo += "\r\nTyp:\t\tDatum";
				else if(m_eTyp == eAchsTyp.Value) szInfo += "\r\nTyp:\t\tWert";
				if(m_eAusrichtung == eAchsAusrichtung.Vertikal) szInfo += "\r\nAusrichtung:\tvertikal";
				else if(m_eAusrichtung == eAchsAusrichtung.Horizontal) szInfo += "\r\nAusrichtung:\thorizontal";
				szInfo += String.Format("\r\nVersion:\t\t{0}", m_eVersion) +
						  String.Format("\r\nId:\t\t{0}", m_nId) +
						  String.Format("\r\nFarbe:\t\t{0}", m_nFarbe) +
						  String.Format("\r\nTexthöhe:\t\t{0:F2}", m_dTextHoehe) +
						  String.Format("\r\nTextposition uli:\t{0}", m_bTextLinksUnten) +
						  String.Format("\r\nGitter:\t\t{0}, {1}", m_nGridTyp, m_bSaveGrid) +
						  String.Format("\r\nBasis:\t\t{0:F3}, {1:F3}", m_clBasePointOrg.X, m_clBasePointOrg.Y) +
						  String.Format("\r\nLänge:\t\t{0:F3}, {1:F3}", m_dGesamtLaenge, m_dGesamtLaengePlt);
				if(m_eTyp == eAchsTyp.Date) {
					szInfo += String.Format("\r\nMaske:\t\t{0}", m_szMaske) +
							  String.Format("\r\nmin. Datum:\t{0}", m_dtMinDate.ToString(m_szMaske)) +
							  String.Format("\r\nmax. Datum:\t{0}", m_dtMaxDate.ToString(m_szMaske)) +
							  String.Format("\r\nSchrittweite:\t{0}, {1}", m_nStep, m_eDoStep) +
							  String.Format("\r\nSchrittweite Text:\t{0}, {1}", m_nStepTxt, m_eDoStepTxt);
				}
				else if(m_eTyp == eAchsTyp.Value) {
					szInfo += String.Format("\r\nmin. Wert:\t\t{0:F2}", m_dMin) +
							  String.Format("\r\nmax. Wert:\t{0:F2}", m_dMax) +
							  String.Format("\r\nno Marke:\t\t{0}, {1:F2}", m_bDoNoMarke, m_dNoMarke) +
							  String.Format("\r\nSchrittweite:\t{0:F2}", m_dStep) +
							  String.Format("\r\nSchrittweite Text:\t{0:F2}", m_dStepTxt) +
							  String.Format("\r\nFormat:\t\t{0}", m_szFormat);
				}
				szInfo += String.Format("\r\nMaßstab:\t\t{0:F2}", m_dMasstab) +
						  String.Format("\r\nLegende:\t\t{0}", m_szLegende) +
						  String.Format("\r\nLayer:\t\t{0}", m_szLayer);
			}
			return szInfo;
		}
		/*------------------------------------------------------------
		 * Info des Diagramms mittels eines MessageBox-Dialogs
		 *------------------------------------------------------------*/
		/// <summary>
		/// Zeige einige Daten des Diagramms mit MessageBox-Dialog.
		/// </summary>
		/// <param name="bKurzInfo">true:wenige Informationen.</param>
		public void Info_ByMessageBox(Boolean bKurzInfo) {
			String szInfo = Get_InfoText(bKurzInfo);
			MessageBox.Show(szInfo, "Achse Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		/*------------------------------------------------------------
		 * Setze per Vorgabe meine Parameter auf in den Klassenvariablen
		 *------------------------------------------------------------*/
		/// <summary>
		/// Setze per Vorgabe meine Parameter in den Klassenvariablen. Wurde bereits im Konsturktor benutzt.
		/// </summary>
		/// <param name="eTyp">Der Typ der Variablen: Datum/Wert.</param>
		public void SetTyp(eAchsTyp eTyp) {
			// Each type sets only its own fields, so switching type leaves the other type's values
			// unchanged.
			m_eTyp = eTyp;
			if(m_eTyp == eAchsTyp.Value) {
				m_dMin = 0.0;
				m_dMax = 100.0;
				m_bDoNoMarke = false;
				m_dNoMarke = 0.0;
				m_dStep = 100.0;
				m_dStepTxt = 500;
				m_dMasstab = 1.0;
				m_szLegende = "Werte-Achse";
				m_szFormat = "{0:F2}";
				m_dFaktorFmt = 1.0;
			}
			else {
				m_szMaske = "dd.MM.yyyy";
				m_dtMinDate = new DateTime(2007, 1, 1);
				m_dtMaxDate = new DateTime(2008, 1, 1);
				m_nStep = 10;
				m_nStepTxt = 30;
				m_eDoStep = eTicksEvery.Day;
				m_eDoStepTxt = eTicksEvery.Day;
				m_dMasstab = 1.0;
				m_szLegende = "Zeit-Achse";
			}
		}
		/*------------------------------------------------------------
		 * Setze Applikationsnamen in Klassenvariablen.
		 *------------------------------------------------------------*/
		/// <summary>
		/// Setze Applikationsnamen in Klassenvariablen.
		/// </summary>
		/// <param name="szAppl">Applikationsname.</param>
		/// <param name="nId">Eindeutige Kennung für XED jeder Achse.</param>
		/// <param name="nAppXED">XED-Kennung der Applikation immer = 1000</param>
		/// <param name="nAppKennung">Kennung der Applikation-Achse 1071.</param>
		public void SetApplikation(String szAppl, int nId, int nAppXED, int nAppKennung) {
			m_szApplikation = szAppl;					// Framename
			m_nId = nId;								// DGM_Achse () in Applikation .....
			m_nAppXED = nAppXED;						// XED der Applikation . 1000
			m_nAppKennung = nAppKennung;				// xed_Record2 Kennung. 1071
		}
		/*------------------------------------------------------------
		 * Zeichne mir die Datum-Markierung
		 *------------------------------------------------------------*/
		internal void DrawDatumTickMarks(vdDocument clVdDocument, DateTime dLastDate, DateTime dMaxDate, double dLenMarke) {
			double dLaenge;
			Point3D clOben = new Point3D();
			Point3D clUnten = new Point3D();
			vdHandle VdHandle;
			if(m_eRichtung == eAchsRichtung.Vertikal) {					// ist eine VERTIKALE Achse
				clOben.Set(m_clBasePoint.X, m_clBasePoint.Y, 0.0);		// ist eine ACHSE VERTIKAL, was angezeigt wird ist horizontal
				clUnten.Set(m_clBasePoint.X + dLenMarke * 0.5, m_clBasePoint.Y, 0.0);
			}
			else {																// ist eine HORIZONTALE ACHSE
				clOben.Set(m_clBasePoint.X, m_clBasePoint.Y, 0.0);				// ist eine ACHSE HORIZONTAL, was angezeigt wird ist vertikal
				clUnten.Set(m_clBasePoint.X, m_clBasePoint.Y + dLenMarke * 0.5, 0.0);
			}
			// The first tick is placed one tick step after the given start date because the start
			// date already has a labelled mark from DrawDatum.
			switch(m_eDoStep) {													// wird nach Monat, Jahr oder Tage angezeigt
				case eTicksEvery.Day:
					dLastDate = dLastDate.AddDays(m_nStep);					// +Tage
					break;
				case eTicksEvery.Month:
					dLastDate = dLastDate.AddMonths(m_nStep);				// +Monat
					break;
				case eTicksEvery.Year:
					dLastDate = dLastDate.AddYears(m_nStep);				// +Jahr
					break;
			}
			// A step of zero or less would never advance the date, so this check prevents an
			// endless loop. Minor ticks stop before the next labelled date and are drawn at half
			// the mark length.
			while(m_nStep > 0 && dLastDate < dMaxDate) {						// mache nur die Ticks
				// Positions are in days from the minimum date times the scale, so month and year
				// steps give unequal spacing that follows the real calendar.
				dLaenge = (dLastDate - m_dtMinDate).TotalDays * m_dMasstab;
				if(m_eRichtung == eAchsRichtung.Vertikal) {
					clOben.Y = m_clBasePoint.Y + dLaenge;
					clUnten.Y = m_clBasePoint.Y + dLaenge;
				}
				else {
					clOben.X = m_clBasePoint.X + dLaenge;
					clUnten.X = m_clBasePoint.X + dLaenge;
				}
				CL_aldenorXData aldenorXDataMark = GetXData(ALDENOR_ACHSE_XED_TICKS);
				VdHandle = CL_aldenorVDRAW.CreateLine(clVdDocument, clOben, clUnten, 0.0, m_szLayer, (short)m_nFarbe, aldenorXDataMark);
				AddEntityToGroup(clVdDocument, VdHandle);
				switch(m_eDoStep) {
					case eTicksEvery.Day:
						dLastDate = dLastDate.AddDays(m_nStep);							// +Tage
						break;
					case eTicksEvery.Month:
						dLastDate = dLastDate.AddMonths(m_nStep);						// +Monat
						break;
					case eTicksEvery.Year:
						dLastDate = dLastDate.AddYears(m_nStep);						// +Jahr
						break;
				}
			}
		}
		/*------------------------------------------------------------
		 * Zeichne mir die Datum-Linien in der Gesamtlänge mit Beschriftung
		 *------------------------------------------------------------*/
		internal void DrawDatum(vdDocument clVdDocument) {
			double dLaenge, dAbstandTick;
			double dAbstandMark, dAbstandMarkPlus, dAbstandText, dAngle;
			VdConstHorJust eHJust;
			VdConstVerJust eVJust;
			if(m_bTextLinksUnten) {
				// A length of zero or less falls back to twice the text height; the sign of the
				// mark distance selects the side, negative for left or bottom and positive for
				// right or top.
				if (m_dLenMarks <= 0.0) dAbstandMark = m_dTextHoehe * -2.0;				// ist links unten -> nach links. Moegliche Länge der Marke 
				else dAbstandMark = -m_dLenMarks;										// zusätzlich stezen.
				if(m_eRichtung == eAchsRichtung.Vertikal) {								// ist eine VERTIKALE Achse
					dAbstandMarkPlus = dAbstandMark - m_dTextHoehe;						// für Y Luft absetzen.
					// Vertical date labels need more room than numeric ones, so the legend offset
					// uses seven text-height pairs instead of one.
					dAbstandText = -m_dTextHoehe * 2.0 * 7.0;							// Abstand für den Text in X
					eVJust = VERJUST_MITTE;
					eHJust = HORJUST_RECHTS;
				}
				else {																	// ist eine HORIZONTALE ACHSE
					dAbstandMarkPlus = dAbstandMark - m_dTextHoehe * 0.5;				// für X Luft absetzen
					dAbstandText = -m_dTextHoehe * 2.0 * 3.0;							// nach vorne den Abstand in X für Text
					eVJust = VERJUST_BASIS;
					eHJust = HORJUST_MITTE;
				}
			}
			else {					// Rechst oben
				if (m_dLenMarks <= 0.0) dAbstandMark = m_dTextHoehe * 2.0;				// ist links unten -> nach links +
				else dAbstandMark = m_dLenMarks;										// zusätzlich stezen.
				if(m_eRichtung == eAchsRichtung.Vertikal) {								// ist eine VERTIKALE Achse
					dAbstandMarkPlus = dAbstandMark + m_dTextHoehe;						// für Y Luft absetzen.
					dAbstandText = m_dTextHoehe * 2.0 * 7.0;							// Abstand für den Text nach rechts
					eVJust = VERJUST_MITTE;
					eHJust = HORJUST_LINKS;
				}
				else {																	// ist eine HORIZONTALE ACHSE
					dAbstandMarkPlus = dAbstandMark + m_dTextHoehe * 0.5;				// für X Luft absetzen
					dAbstandText = m_dTextHoehe * 2.0 * 3.0;							// nach vorne den Abstand in X für Text
					eHJust = HORJUST_MITTE;
					eVJust = VERJUST_MITTE;
				}
			}
			dLaenge = (m_dtMaxDate - m_dtMinDate).TotalDays * m_dMasstab;			// ist es eine Achsen wo die Zahlen absteigen.
			Point3D clOben = new Point3D(m_clBasePoint);							// kopiere mir von mir den Anfang
			Point3D clUnten = new Point3D(m_clBasePoint);							// kopiere mir von mir den Anfang, bin aber unten
			Point3D clText = new Point3D();
			if(m_eRichtung == eAchsRichtung.Vertikal) {									// ist eine ACHSE VERTIKAL. Was angezeigt wird ist horizontal
				clUnten.Y += dLaenge;
			}
			else {																	// ist eine VERTIKALE ACHSE. Was angezeigt wird ist vertikal
				clUnten.X += dLaenge;
			}
			DateTime dAnfang;
			DateTime dLast;
			vdHandle VdHandle;
			CL_aldenorXData aldenorXData1 = GetXData(ALDENOR_ACHSE_XED_BASIS);
			VdHandle = CL_aldenorVDRAW.CreateLine(clVdDocument, clOben, clUnten, 0.0, m_szLayer, (short)m_nFarbe, aldenorXData1);
			AddEntityToGroup(clVdDocument, VdHandle);
			dAnfang = m_dtMinDate;
			dLast = dAnfang;
			clOben.Set(m_clBasePoint.X, m_clBasePoint.Y, 0.0);
			if(m_eRichtung == eAchsRichtung.Vertikal) {											// ist eine VERTIKALE ACHSE. Was angezeigt wird nun horizontal
				clUnten.Set(clOben.X + dAbstandMark, clOben.Y, 0.0);							// linie nach unten
				clText.Set(clOben.X + dAbstandMarkPlus, clOben.Y, 0.0);							// Text für Linie
			}
			else {																// ist eine HORIZONTALE ACHSE. Was angezeigt wird nun horizontal
				clUnten.Set(clOben.X, clOben.Y + dAbstandMark, 0.0);							// linie nach unten
				clText.Set(clOben.X, clOben.Y + dAbstandMarkPlus, 0.0);							// Text für Linie
			}
			// Labelled dates run from the minimum up to and including the maximum, advanced by the
			// text step in the unit chosen by m_eDoStepTxt. If the text step is zero, dLast never
			// advances and the loop does not end.
			while(dAnfang <= m_dtMaxDate) {															// mache Markierung von StartDatum bis EndDatum
				CL_aldenorXData aldenorXDataMark = GetXData(ALDENOR_ACHSE_XED_TICKS);
				VdHandle = CL_aldenorVDRAW.CreateLine(clVdDocument, clOben, clUnten, 0.0, m_szLayer, (short)m_nFarbe, aldenorXDataMark);
				AddEntityToGroup(clVdDocument, VdHandle);
				CL_aldenorXData aldenorXDataTikText = GetXData(ALDENOR_ACHSE_XED_TICKS_TEXT);
				VdHandle = CL_aldenorVDRAW.CreateText(clVdDocument, clText, dAnfang.ToString(m_szMaske), eVJust, eHJust, m_dTextHoehe,
						0.0, m_szLayer, (short)m_nFarbe, aldenorXDataTikText);
				AddEntityToGroup(clVdDocument, VdHandle);
				if(m_bSaveGrid) {											// grosses Gitter in eine Liste stecken. Muss später freigeben.
					if(m_eRichtung == eAchsRichtung.Vertikal) {
						// The tick at the base point is not added to the grid because the axis
						// line itself already marks that position.
						if (clText.Y != BasePoint.Y) m_liGrid.Add(clText.Y);
					}
					else {
						if (clText.X != BasePoint.X) m_liGrid.Add(clText.X);
					}
				}
				dLast = dAnfang;
				switch(m_eDoStepTxt) {							// wird nach Monat, Jahr oder Tage angezeigt
					case eTicksEvery.Day:
						dLast = dLast.AddDays(m_nStepTxt);		// +Tage
						break;
					case eTicksEvery.Month:
						dLast = dLast.AddMonths(m_nStepTxt);		// +Monat
						break;
					case eTicksEvery.Year:
						dLast = dLast.AddYears(m_nStepTxt);		// +Jahr
						break;
				}
				// Minor ticks are filled in from this labelled date up to the next one, or up to
				// the maximum where the axis ends first.
				DrawDatumTickMarks(clVdDocument, dAnfang, dLast < m_dtMaxDate ? dLast : m_dtMaxDate, dAbstandMark);
				dAbstandTick = (dLast - m_dtMinDate).TotalDays * m_dMasstab;
				if(m_eRichtung == eAchsRichtung.Vertikal)		// ist eine VERTIKALE ACHSE rechts/links  Was angezeigt wird nun horizontal
				{
					clOben.Y = m_clBasePoint.Y + dAbstandTick;
					clUnten.Y = m_clBasePoint.Y + dAbstandTick;
					clText.Y = m_clBasePoint.Y + dAbstandTick;
				}
				else {											// ist eine HORIZONTALE ACHSE oben/unten  Was angezeigt wird nun vertikal
					clOben.X = m_clBasePoint.X + dAbstandTick;
					clUnten.X = m_clBasePoint.X + dAbstandTick;
					clText.X = m_clBasePoint.X + dAbstandTick;
				}
				dAnfang = dLast;
			}
			// This call covers the interval after the last labelled date; because dLast already
			// equals dAnfang at this point, it draws no ticks.
			DrawDatumTickMarks(clVdDocument, dLast, dAnfang, dAbstandMark);
			if(m_szLegende.Length > 0) {									// zeichne mir die Legende der Achse
				if(m_eRichtung == eAchsRichtung.Vertikal) {						// ist eine VERTIKALE ACHSE
					eVJust = VERJUST_MITTE;
					eHJust = HORJUST_RECHTS;
					dAngle = Math.PI * 0.5;
					clOben.X = m_clBasePoint.X + dAbstandText;
					clOben.Y = m_clBasePoint.Y + dLaenge;
				}
				else {															// ist eine HORIZONTALE ACHSE, die Schrift wird nach links gekantet
					eVJust = VERJUST_MITTE;
					eHJust = HORJUST_RECHTS;
					dAngle = 0.0;
					clOben.X = m_clBasePoint.X + dLaenge;
					clOben.Y = m_clBasePoint.Y + dAbstandText;
				}
				CL_aldenorXData aldenorXDataLegende = GetXData(ALDENOR_ACHSE_XED_LEGENDE);
				VdHandle = CL_aldenorVDRAW.CreateText(clVdDocument, clOben, m_szLegende, eVJust, eHJust, m_dTextHoehe * 1.5,
						dAngle, m_szLayer, (short)m_nFarbe, aldenorXDataLegende);
				AddEntityToGroup(clVdDocument, VdHandle);
			}
		}
		/*------------------------------------------------------------
		 * Nur ein internes Tool.
		 *------------------------------------------------------------*/
		internal bool iDoMarkierungText(double dMarke, double dStepText) {
			double dAbstand, dStepPuenktchen;
			double dStepOrg;
			double dStepOur;
			// The modulo test is shifted by a tiny fraction of the text step so that values that
			// should divide evenly but land just below a multiple because of floating-point error
			// still count as hits. Example with a text step of 500: a value of 999.99999999
			// becomes 1000.000004, its remainder is about 0.000004, minus the shift gives about 0,
			// which is below the threshold of 0.0000055, so text is drawn.
			dStepPuenktchen = dStepText * 0.00000001;// Alles nur wegen Fließkommagenauigkeit
			// The threshold is slightly larger than the shift, so a value exactly on a multiple,
			// whose remainder after the shift equals the shift, passes the test.
			dStepOur = dStepText * 0.000000011;
			dStepOrg = dStepText;
			dAbstand = Math.Abs(dMarke) + dStepPuenktchen;
			dAbstand = Math.Abs(CL_aldenorTools.fmod(dAbstand, dStepOrg) - dStepPuenktchen);
			// True means this tick value lies on a multiple of the text step, so it gets a long
			// mark, a label and a grid entry.
			if(dAbstand < dStepOur) return true;											// ist nahe am ATX, also durch 5 teilbar.
			else return false;
		}
		/*------------------------------------------------------------
		 * Zeiche mir die Werte-Achse
		 *------------------------------------------------------------*/
		internal void DrawWerte(vdDocument clVdDocument) {
			double dLaenge, dAbstandMark, dAbstandText, dAbstandMarkPlus, dAngle;
			Point3D clOben;
			Point3D clUnten;
			Point3D clText;
			String szText;
			int nMaxBreit;
			int nAnzahl, nIndex;
			bool bDoText;
			VdConstHorJust eHJust;
			VdConstVerJust eVJust;
			if(m_bTextLinksUnten) {
				if (m_dLenMarks <= 0.0) dAbstandMark = m_dTextHoehe * -2.0;								// ist links unten -> nach links. Moegliche Länge der Marke 
				else dAbstandMark = -m_dLenMarks;														// zusätzlich stezen.
				if(m_eRichtung == eAchsRichtung.Vertikal) {													// ist eine VERTIKALE Achse
					dAbstandMarkPlus = dAbstandMark - m_dTextHoehe;											// für Y Luft absetzen.
					dAbstandText = -m_dTextHoehe * 2.0;														// Abstand für den Text in X
					eVJust = VERJUST_MITTE;
					eHJust = HORJUST_RECHTS;
				}
				else {				// eAchsRichtung.HORIZONTAL
					dAbstandMarkPlus = dAbstandMark - m_dTextHoehe * 0.5;									// für X Luft absetzen
					dAbstandText = -m_dTextHoehe * 2.0 * 3.0;												// nach vorne/hinten den Abstand in X für Text
					eVJust = VERJUST_BASIS;
					eHJust = HORJUST_MITTE;
				}
			}
			else {		// Rechst oben
				if (m_dLenMarks <= 0.0) dAbstandMark = m_dTextHoehe * 2.0;								// ist links unten -> nach links +
				else dAbstandMark = m_dLenMarks;														// zusätzlich stezen.
				if(m_eRichtung == eAchsRichtung.Vertikal) {													// ist eine VERTIKALE Achse
					dAbstandMarkPlus = dAbstandMark + m_dTextHoehe;											// für Y Luft absetzen.
					dAbstandText = m_dTextHoehe * 2.0;														// Abstand für den Text nach rechts
					eVJust = VERJUST_MITTE;
					eHJust = HORJUST_LINKS;
				}
				else {																						// ist eine HORIZONTALE ACHSE
					dAbstandMarkPlus = dAbstandMark + m_dTextHoehe * 0.5;									// für X Luft absetzen
					dAbstandText = m_dTextHoehe * 2.0 * 3.0;												// nach vorne den Abstand in X für Text
					eHJust = HORJUST_MITTE;
					eVJust = VERJUST_MITTE;
				}
			}
			dLaenge = (m_dMax - m_dMin) * m_dMasstab;													// ist es eine Achsen wo die Zahlen absteigen.
			clOben = new Point3D(m_clBasePoint);													// kopiere mir von mir den Anfang
			clUnten = new Point3D(m_clBasePoint);													// kopiere mir von mir den Anfang, bin aber unten
			clText = new Point3D();
			if(m_eRichtung == eAchsRichtung.Vertikal) {													// ist eine ACHSE VERTIKAL. Was angezeigt wird ist horizontal
				clUnten.Y += dLaenge;
			}
			else {																						// ist eine HORIZONTALE ACHSE. Was angezeigt wird ist vertikal
				clUnten.X += dLaenge;
			}

			vdHandle VdHandle;
			CL_aldenorXData aldenorXData1 = GetXData(ALDENOR_ACHSE_XED_BASIS);
			VdHandle = CL_aldenorVDRAW.CreateLine(clVdDocument, clOben, clUnten, 0.0, m_szLayer, (short)m_nFarbe, aldenorXData1);
			AddEntityToGroup(clVdDocument, VdHandle);

			// Tick values are aligned to whole multiples of the step, not to the minimum. Example:
			// min 130, max 470, step 100 gives the range 100 to 500, and the out-of-range test
			// below drops 100 and 500. The (int) cast truncates toward zero, so for a negative
			// minimum it rounds up, not down.
			double dMin = (int)(m_dMin / m_dStep) * m_dStep;
			// One step is added to the truncated maximum so that the last multiple at or above the
			// maximum is included; the range check in the loop drops what lies past the axis end.
			double dMax = ((int)(m_dMax / m_dStep) + 1) * m_dStep;

			// This offset is zero or negative; adding it keeps each tick placed at its value's
			// real distance from the minimum. Example: min 130, first multiple 100 gives -30, so
			// the tick for 200 sits at (200-130) times the scale.
			double dAbstand = dMin - m_dMin;
			// A step of zero makes these divisions infinite or undefined, so m_dStep must be
			// positive before a value axis is drawn.
			nAnzahl = (int)((dMax - dMin) / m_dStep);

			clOben.Z = 0.0;
			clUnten.Z = 0.0;
			clText.Z = 0.0;

			nMaxBreit = 0;
			for(nIndex = 0; nIndex <= nAnzahl; nIndex++) {
				double dWert = dMin + nIndex * m_dStep;
				// The tick is skipped only on exact equality, so the value to skip must be a
				// reachable multiple of the step computed the same way.
				if(m_bDoNoMarke && dWert == m_dNoMarke) continue;							// überspringe ihn, setzen ihn woanders hin.

				bDoText = iDoMarkierungText(dWert, m_dStepTxt);

				if(m_eRichtung == eAchsRichtung.Vertikal) {
					clOben.X = m_clBasePoint.X;
					clOben.Y = m_clBasePoint.Y + (dAbstand + nIndex * m_dStep) * m_dMasstab;
					clUnten.Y = clOben.Y;
					if(bDoText) clUnten.X = m_clBasePoint.X + dAbstandMark;
					else clUnten.X = m_clBasePoint.X + dAbstandMark * 0.5;
					// Ticks outside the axis between base point and base point plus length are
					// skipped; this assumes a positive scale and max greater than min.
					if(clOben.Y < m_clBasePoint.Y || clOben.Y > m_clBasePoint.Y + dLaenge) continue;		// ist es im Rahmen, wenn nicht einfach überspringe.
					clText.X = m_clBasePoint.X + dAbstandMarkPlus;
					clText.Y = clOben.Y;
				}
				else {
					clOben.X = m_clBasePoint.X + (dAbstand + nIndex * m_dStep) * m_dMasstab;
					clOben.Y = m_clBasePoint.Y;
					clUnten.X = clOben.X;
					if(bDoText) clUnten.Y = m_clBasePoint.Y + dAbstandMark;
					else clUnten.Y = m_clBasePoint.Y + dAbstandMark * 0.5;
					if(clOben.X < m_clBasePoint.X || clOben.X > m_clBasePoint.X + dLaenge) continue;		// ist es im Rahmen, wenn nicht einfach überspringe.
					clText.X = clOben.X;
					clText.Y = m_clBasePoint.Y + dAbstandMarkPlus;
				}
				CL_aldenorXData aldenorXDataTick = GetXData(ALDENOR_ACHSE_XED_TICKS);
				VdHandle = CL_aldenorVDRAW.CreateLine(clVdDocument, clOben, clUnten, 0.0, m_szLayer,
						(short)m_nFarbe, aldenorXDataTick);
				AddEntityToGroup(clVdDocument, VdHandle);
				if(bDoText) {															// bei dem Schrittweite den Text anzeigen.
					// The invariant culture keeps the decimal point fixed regardless of the
					// machine locale; the factor lets labels show values in a different unit than
					// the axis positions use.
					szText = String.Format(CultureInfo.InvariantCulture, m_szFormat, dWert * m_dFaktorFmt);	// für Wert-Achse und Datum-Achse hat Wert-Achse oft die Fließkommastelle drin,
					// The widest label is recorded so the vertical legend can be pushed out far
					// enough to clear the tick labels.
					nMaxBreit = Math.Max(nMaxBreit, szText.Length); 										// dadurch wird der Text breiter als er bei DatumsAchse ist. Wegen der Legende unten spare ich mir das x*m_dtextheight.
					CL_aldenorXData aldenorXDataTickTxt1 = GetXData(ALDENOR_ACHSE_XED_TICKS_TEXT);
					VdHandle = CL_aldenorVDRAW.CreateText(clVdDocument, clText, szText, eVJust, eHJust, m_dTextHoehe,
							0.0, m_szLayer, (short)m_nFarbe, aldenorXDataTickTxt1);
					AddEntityToGroup(clVdDocument, VdHandle);
					if(m_bSaveGrid) {					// grosses Gitter in eine Liste stecken. Muss später freigeben.
						if(m_eRichtung == eAchsRichtung.Vertikal) {
							if (clText.Y != BasePoint.Y) m_liGrid.Add(clText.Y);
						}
						else {
							if (clText.X != BasePoint.X) m_liGrid.Add(clText.X);
						}
					}
				}
			}
			if(m_szLegende.Length > 0) {									// zeichne mir die Legende der Achse
				if(m_eRichtung == eAchsRichtung.Vertikal) {						// ist eine VERTIKALE ACHSE
					eVJust = VERJUST_MITTE;
					eHJust = HORJUST_RECHTS;
					dAngle = Math.PI * 0.5;
					// The legend distance grows with the widest label: half the label width
					// rounded up plus two mark lengths. Example: a widest label of 6 characters
					// gives (7/2 + 2) = 5 mark lengths, using integer division.
					clOben.X = m_clBasePoint.X + ((nMaxBreit + 1) / 2 + 2) * dAbstandMark;
					clOben.Y = m_clBasePoint.Y + dLaenge;
				}
				else {
					eVJust = VERJUST_MITTE;
					eHJust = HORJUST_RECHTS;
					dAngle = 0.0;
					clOben.X = m_clBasePoint.X + dLaenge;
					// The horizontal legend sits three mark lengths off the axis, on the same side
					// as the ticks because the mark length carries the sign.
					clOben.Y = m_clBasePoint.Y + 3.0 * dAbstandMark;
				}
				CL_aldenorXData aldenorXDataLegnTyp1 = GetXData(ALDENOR_ACHSE_XED_LEGENDE);
				VdHandle = CL_aldenorVDRAW.CreateText(clVdDocument, clOben, m_szLegende, eVJust, eHJust, m_dTextHoehe * 1.5,
						dAngle, m_szLayer, (short)m_nFarbe, aldenorXDataLegnTyp1);
				AddEntityToGroup(clVdDocument, VdHandle);
			}
		}
		/*------------------------------------------------------------
		 * Zeiche mir die Wert-Achse mit dem TickMarksPoint
		 *------------------------------------------------------------*/
		internal void DrawWerte(vdDocument clVdDocument, double dTickBasePoint) {
			double dLaenge, dAbstandMark, dAbstandText, dAbstandMarkPlus, dAngle;
			Point3D clOben;
			Point3D clUnten;
			Point3D clText;
			String szText;
			int nMaxBreit;
			int nAnzahl, nIndex;
			bool bDoText;
			VdConstHorJust eHJust;
			VdConstVerJust eVJust;
			if(m_bTextLinksUnten) {
				if (m_dLenMarks <= 0.0) dAbstandMark = m_dTextHoehe * -2.0;							// ist links unten -> nach links. Moegliche Länge der Marke 
				else dAbstandMark = -m_dLenMarks;													// zusätzlich stezen.
				if(m_eRichtung == eAchsRichtung.Vertikal) {												// ist eine VERTIKALE Achse
					dAbstandMarkPlus = dAbstandMark - m_dTextHoehe;										// für Y Luft absetzen.
					dAbstandText = -m_dTextHoehe * 2.0;													// Abstand für den Text in X
					eVJust = VERJUST_MITTE;
					eHJust = HORJUST_RECHTS;
				}
				else {		//eAchsRichtung.HORIZONTAL
					dAbstandMarkPlus = dAbstandMark - m_dTextHoehe * 0.5;								// für X Luft absetzen
					dAbstandText = -m_dTextHoehe * 2.0 * 3.0;											// nach vorne/hinten den Abstand in X für Text
					eVJust = VERJUST_BASIS;
					eHJust = HORJUST_MITTE;
				}
			}
			else {		// Rechst oben
				if (m_dLenMarks <= 0.0) dAbstandMark = m_dTextHoehe * 2.0;							// ist links unten -> nach links +
				else dAbstandMark = m_dLenMarks;													// zusätzlich stezen.
				if(m_eRichtung == eAchsRichtung.Vertikal) {												// ist eine VERTIKALE Achse
					dAbstandMarkPlus = dAbstandMark + m_dTextHoehe;										// für Y Luft absetzen.
					dAbstandText = m_dTextHoehe * 2.0;													// Abstand für den Text nach rechts
					eVJust = VERJUST_MITTE;
					eHJust = HORJUST_LINKS;
				}
				else {																					// ist eine HORIZONTALE ACHSE
					dAbstandMarkPlus = dAbstandMark + m_dTextHoehe * 0.5;								// für X Luft absetzen
					dAbstandText = m_dTextHoehe * 2.0 * 3.0;											// nach vorne den Abstand in X für Text
					eHJust = HORJUST_MITTE;
					eVJust = VERJUST_MITTE;
				}
			}
			dLaenge = (m_dMax - m_dMin) * m_dMasstab;												// ist es eine Achsen wo die Zahlen absteigen.
			clOben = new Point3D(m_clBasePoint);													// kopiere mir von mir den Anfang
			clUnten = new Point3D(m_clBasePoint);													// kopiere mir von mir den Anfang, bin aber unten
			clText = new Point3D();
			if(m_eRichtung == eAchsRichtung.Vertikal) {												// ist eine ACHSE VERTIKAL. Was angezeigt wird ist horizontal
				clUnten.Y += dLaenge;
			}
			else {																					// ist eine HORIZONTALE ACHSE. Was angezeigt wird ist vertikal
				clUnten.X += dLaenge;
			}
			vdHandle VdHandle;
			CL_aldenorXData aldenorXData1 = GetXData(ALDENOR_ACHSE_XED_BASIS);
			VdHandle = CL_aldenorVDRAW.CreateLine(clVdDocument, clOben, clUnten, 0.0, m_szLayer, (short)m_nFarbe, aldenorXData1);
			AddEntityToGroup(clVdDocument, VdHandle);

			// Ticks start from the given tick base value and are walked outward in whole steps, so
			// the base value always lands on a tick even when it does not lie on a multiple of the
			// step. Example: min 0, max 100, base 37, step 10 gives ticks 7, 17, … 97.
			double dMinTest = dTickBasePoint;
			while(dMinTest - m_dStep >= m_dMin) dMinTest -= m_dStep;
			double dMin = dMinTest;
			double dMaxTest = dTickBasePoint;
			while(dMaxTest + m_dStep <= m_dMax) dMaxTest += m_dStep;
			double dMax = dMaxTest;

			double dAbstand = dMin - m_dMin;
			nAnzahl = (int)((dMax - dMin) / m_dStep);

			clOben.Z = 0.0;
			clUnten.Z = 0.0;
			clText.Z = 0.0;

			nMaxBreit = 0;
			for(nIndex = 0; nIndex <= nAnzahl; nIndex++) {
				double dWert = dMin + nIndex * m_dStep;
				if(m_bDoNoMarke && dWert == m_dNoMarke) continue;							// überspringe ihn, setzen ihn woanders hin.

				// Labels and text spacing are measured relative to the tick base value, so the
				// base tick shows 0 and the others show signed distances from it.
				bDoText = iDoMarkierungText(dWert - dTickBasePoint, m_dStepTxt);

				if(m_eRichtung == eAchsRichtung.Vertikal) {
					clOben.X = m_clBasePoint.X;
					clOben.Y = m_clBasePoint.Y + (dAbstand + nIndex * m_dStep) * m_dMasstab;
					clUnten.Y = clOben.Y;
					if(bDoText) clUnten.X = m_clBasePoint.X + dAbstandMark;
					else clUnten.X = m_clBasePoint.X + dAbstandMark * 0.5;
					if(clOben.Y < m_clBasePoint.Y || clOben.Y > m_clBasePoint.Y + dLaenge) continue;		// ist es im Rahmen, wenn nicht einfach überspringe.
					clText.X = m_clBasePoint.X + dAbstandMarkPlus;
					clText.Y = clOben.Y;
				}
				else {
					clOben.X = m_clBasePoint.X + (dAbstand + nIndex * m_dStep) * m_dMasstab;
					clOben.Y = m_clBasePoint.Y;
					clUnten.X = clOben.X;
					if(bDoText) clUnten.Y = m_clBasePoint.Y + dAbstandMark;
					else clUnten.Y = m_clBasePoint.Y + dAbstandMark * 0.5;
					if(clOben.X < m_clBasePoint.X || clOben.X > m_clBasePoint.X + dLaenge) continue;		// ist es im Rahmen, wenn nicht einfach überspringe.
					clText.X = clOben.X;
					clText.Y = m_clBasePoint.Y + dAbstandMarkPlus;
				}
				CL_aldenorXData aldenorXDataTikName = GetXData(ALDENOR_ACHSE_XED_TICKS);
				VdHandle = CL_aldenorVDRAW.CreateLine(clVdDocument, clOben, clUnten, 0.0, m_szLayer,
						(short)m_nFarbe, aldenorXDataTikName);
				AddEntityToGroup(clVdDocument, VdHandle);
				if(bDoText) {															// bei dem Schrittweite den Text anzeigen.
					// The label shows the distance from the tick base value, not the absolute
					// value, scaled by the format factor.
					szText = String.Format(CultureInfo.InvariantCulture, m_szFormat, (dWert - dTickBasePoint) * m_dFaktorFmt);	// für Wert-Achse und Datum-Achse hat Wert-Achse oft die Fließkommastelle drin,
					nMaxBreit = Math.Max(nMaxBreit, szText.Length); 										// dadurch wird der Text breiter als er bei DatumsAchse ist. Wegen der Legende unten spare ich mir das x*m_dtextheight.
					CL_aldenorXData aldenorXDataTickTxt2 = GetXData(ALDENOR_ACHSE_XED_TICKS_TEXT);
					VdHandle = CL_aldenorVDRAW.CreateText(clVdDocument, clText, szText, eVJust, eHJust, m_dTextHoehe,
							0.0, m_szLayer, (short)m_nFarbe, aldenorXDataTickTxt2);
					AddEntityToGroup(clVdDocument, VdHandle);
					if(m_bSaveGrid) {					// grosses Gitter in eine Liste stecken. Muss später freigeben.
						if(m_eRichtung == eAchsRichtung.Vertikal) {
							if (clText.Y != BasePoint.Y) m_liGrid.Add(clText.Y);
						}
						else {
							if (clText.X != BasePoint.X) m_liGrid.Add(clText.X);
						}
					}
				}
			}
			if(m_szLegende.Length > 0) {									// zeichne mir die Legende der Achse
				if(m_eRichtung == eAchsRichtung.Vertikal) {						// ist eine VERTIKALE ACHSE
					eVJust = VERJUST_MITTE;
					eHJust = HORJUST_RECHTS;
					dAngle = Math.PI * 0.5;
					clOben.X = m_clBasePoint.X + ((nMaxBreit + 1) / 2 + 2) * dAbstandMark;
					clOben.Y = m_clBasePoint.Y + dLaenge;
				}
				else {
					eVJust = VERJUST_MITTE;
					eHJust = HORJUST_RECHTS;
					dAngle = 0.0;
					clOben.X = m_clBasePoint.X + dLaenge;
					clOben.Y = m_clBasePoint.Y + 3.0 * dAbstandMark;
				}
				CL_aldenorXData aldenorXDataLegnTyp2 = GetXData(ALDENOR_ACHSE_XED_LEGENDE);
				VdHandle = CL_aldenorVDRAW.CreateText(clVdDocument, clOben, m_szLegende, eVJust, eHJust, m_dTextHoehe * 1.5,
						dAngle, m_szLayer, (short)m_nFarbe, aldenorXDataLegnTyp2);
				AddEntityToGroup(clVdDocument, VdHandle);
			}
		}
		/*------------------------------------------------------------
		 * Zeichne mir zu der Achse eine Parallellinie.
		 * Momentan an der Unterseite der Achse. Versatz aber möglich.
		 *------------------------------------------------------------*/
		internal void DrawAchsParallele(vdDocument clVdDocument, double dAtPoint) {
			double dLaenge;
			if(m_eTyp == eAchsTyp.Value) dLaenge = (m_dMax - m_dMin) * m_dMasstab;	// Wert-Achse
			else {																	// Datums-Achse
				double dZeit = (m_dtMaxDate - m_dtMinDate).TotalDays;
				dLaenge = dZeit * m_dMasstab;
			}
			Point3D clStart = new Point3D(m_clBasePoint);		// mach mir eine Kopie vom Diagramm-Start.
			Point3D clEnde = new Point3D(m_clBasePoint);
			if(m_eRichtung == eAchsRichtung.Vertikal) {				// ist eine ACHSE VERTIKAL. Was angezeigt wird ist horizontal
				clStart.X += dAtPoint;
				clEnde.X += dAtPoint;
				clEnde.Y += dLaenge;
			}
			else {																// ist eine HORIZONTALE ACHSE. Was angezeigt wird ist vertikal
				clEnde.X += dLaenge;
				clStart.Y += dAtPoint;
				clEnde.Y += dAtPoint;
			}
			vdHandle VdHandle;
			CL_aldenorXData aldenorXDataParallele = GetXData(ALDENOR_ACHSE_XED_GRID);
			VdHandle = CL_aldenorVDRAW.CreateLine(clVdDocument, clStart, clEnde, 0.0, m_szLayer, (short)m_nFarbe, aldenorXDataParallele);
			AddEntityToGroup(clVdDocument, VdHandle);
		}
		/*------------------------------------------------------------
		 * Interne Methode um bestimmte Werte schon mal zu errechnen.
		 *------------------------------------------------------------*/
		/// <summary>
		/// Wenn man noch getLaenge() und GetLaengeM() benötigt, ist die Methode Prepare vorher aufzurufen.
		/// Also ganz von vorn aufbauen?
		/// m_dGesamtLaenge = m_dMax - m_dMin;
		/// m_dGesamtLaengePlt = m_dGesamtLaenge * m_dMasstab;
		/// </summary>
		public void Prepare() {
			// Prepare fills the real and plotted length from the current min and max and scale;
			// DrawHorizont reads the plotted length, so Prepare must run again after these
			// settings change.
			if(m_eTyp == eAchsTyp.Value) {
				m_dGesamtLaenge = m_dMax - m_dMin;
				m_dGesamtLaengePlt = m_dGesamtLaenge * m_dMasstab;
			}
			else {
				// For a date axis the real length is measured in days.
				m_dGesamtLaenge = (m_dtMaxDate - m_dtMinDate).TotalDays;
				m_dGesamtLaengePlt = m_dGesamtLaenge * m_dMasstab;
			}
		}
		/*------------------------------------------------------------
		 * Haupt-Methode um die Achsen zu zeigen. Jedoch muss CommandLine aktiv sein.
		 *------------------------------------------------------------*/
		/// <summary>
		/// Haupt-Methode die Achsen-Priemitive/Entity im Document/Modell anzulegen.
		/// Mindestens einmal muss Prepare() vorher aufgerufen werden. Besser 1x vor und einmal nach dem Set.
		/// </summary>
		/// <param name="clVdDocument">Entitymodell Document.</param>
		public void Draw(vdDocument clVdDocument) {
			if(m_eTyp == eAchsTyp.Value) DrawWerte(clVdDocument);
			else DrawDatum(clVdDocument);
		}
		/*------------------------------------------------------------
		 * Haupt-Methode um die Achsen zu zeigen. Jedoch muss CommandLine aktiv sein.
		 *------------------------------------------------------------*/
		/// <summary>
		/// Zeiche die Achse mit neuen Basispunkt, von dem die Markierungen versetzt gezeichnet werden.
		/// Mindestens einmal muss Prepare() vorher aufgerufen werden. Besser 1x vor und einmal nach dem Set.
		/// </summary>
		/// <param name="clVdDocument">Entitymodell Document.</param>
		/// <param name="dTickBasePoint">Ein neuer Basiswert für die Markierungen.</param>
		public void Draw(vdDocument clVdDocument, double dTickBasePoint) {
			// Only value axes support a shifted tick base value; for a date axis this call draws
			// nothing.
			if(m_eTyp == eAchsTyp.Value) DrawWerte(clVdDocument, dTickBasePoint);
		}
		/*------------------------------------------------------------
		 * Zeiche die Punktenummern im vdDocument mit Vertical-Linien-Grid
		 *------------------------------------------------------------*/
		/// <summary>
		/// Zeiche die Punktenummern im Diagramm ein.
		/// </summary>
		/// <param name="clVdDocument">Modell Document.</param>
		/// <param name="clLine">Die Linie aus der die Punktnummern genommen werden.</param>
		/// <param name="bRechts">true:Darf nicht NULL sein. Linie von unten nach oben, wird y-Wert auf absolut Null vor Start gelegt?</param>
		/// <param name="dMaxX">Dann bis wohin wird gezeichnet?</param>
		public void DrawPunktNrVertikal(vdDocument clVdDocument, aldenorPunktLinie clLine, bool bRechts, double dMaxX) {
			Point3D clOben = new Point3D();
			Point3D clUnten = new Point3D();
			// Zero means no point numbers; this check also guards the modulo below against
			// division by zero.
			if(m_nJedenNtenPunkt == 0) return;									// 0 -> soll überhaupt nichts anzeigen
			// With the point-number grid flag set, the grid positions collected by the axis
			// drawing are replaced by the point-number positions.
			if((m_nGridTyp & ALDENOR_DIAGRAMM_GRID_PKTNR) == ALDENOR_DIAGRAMM_GRID_PKTNR) m_liGrid.Clear();
			VdConstVerJust eVerJust = VERJUST_MITTE;
			VdConstHorJust eHorJust = HORJUST_LINKS;
			if(bRechts) {
				eVerJust = VERJUST_MITTE;
				eHorJust = HORJUST_LINKS;
			}
			else {
				eVerJust = VERJUST_MITTE;
				eHorJust = HORJUST_RECHTS;
			}
			double dTrennStrich = m_dTextHoehe * 2;								// Length of line
			double dTextAbstand = m_dTextHoehe * 2.5;							// Abstand der Textes vom Strich
			int nIndex = 0;
			// Only the minimum is subtracted here; unlike the horizontal version, there is no
			// line-minimum offset.
			double dAbstand = 0.0 - m_dMin;
			for(int i = 0; i <((List<aldenorMessPunkt>)clLine).Count; i++) {					// Beginne am Anfang
				// Consecutive points with identical coordinates are skipped so that the same
				// number is not drawn twice; such skips do not advance the every-nth counter.
				if(i > 0 && ((List<aldenorMessPunkt>)clLine)[i].m_clKoordinaten.IDENT_3D(((List<aldenorMessPunkt>)clLine)[i - 1].m_clKoordinaten))
					continue;													// identische Punkte wie in MFC-Programm löschen
				if(bRechts) {
					clOben.Set(m_clBasePoint.X + dMaxX,										// x.Koordinate der Achse
							   m_clBasePoint.Y + (((List<aldenorMessPunkt>)clLine)[i].m_dH + dAbstand) * m_dMasstab,	// Position der Punktnr
								0.0);
					clUnten.Set(clOben.X + dTrennStrich, clOben.Y, 0.0);			// Break
				}
				else {
					clOben.Set(m_clBasePoint.X,												// Break von Unten nach Oben
							   m_clBasePoint.Y + (((List<aldenorMessPunkt>)clLine)[i].m_dH + dAbstand) * m_dMasstab,
							   0.0);
					clUnten.Set(clOben.X - dTrennStrich, clOben.Y, 0.0);
				}
				vdHandle VdHandle;
				CL_aldenorXData aldenorXDataLinie = GetXData(4);
				VdHandle = CL_aldenorVDRAW.CreateLine(clVdDocument, clOben, clUnten, 0.0, m_szLayer, (short)m_nFarbe, aldenorXDataLinie);
				AddEntityToGroup(clVdDocument, VdHandle);
				// Every point gets a divider mark, but only every nth distinct point gets its
				// number and a grid entry.
				if(nIndex % m_nJedenNtenPunkt == 0) {
					if(bRechts) clUnten.X = clOben.X + dTextAbstand;
					else clUnten.X = clOben.X - dTextAbstand;
					CL_aldenorXData aldenorXDataLnPktText = GetXData(4);
					VdHandle = CL_aldenorVDRAW.CreateText(clVdDocument, clUnten,
							((List<aldenorMessPunkt>)clLine)[i].m_csPunktnr, eVerJust, eHorJust, m_dTextHoehe, 0.0,
							m_szLayer, (short)m_nFarbe, aldenorXDataLnPktText);
					AddEntityToGroup(clVdDocument, VdHandle);
					if((m_nGridTyp & ALDENOR_DIAGRAMM_GRID_PKTNR) == ALDENOR_DIAGRAMM_GRID_PKTNR) m_liGrid.Add(clOben.Y);
				}
				nIndex++;
			}
		}
		/*------------------------------------------------------------
		 * Zeiche die Punktenummern im vdDocument mit Horizontal-Linien-Grid
		 *------------------------------------------------------------*/
		/// <summary>
		/// Zeiche die Punktenummern im Diagramm ein.
		/// </summary>
		/// <param name="clVdDocument">Modell Document.</param>
		/// <param name="clLine">Die Linie aus der die Punktnummern genommen werden.</param>
		/// <param name="dMaxY">Bis wohin wird gezeichnet?</param>
		public void DrawPunktNr(vdDocument clVdDocument, aldenorPunktLinie clLine, double dMaxY) {
			Point3D clOben = new Point3D();
			Point3D clUnten = new Point3D();
			if(m_nJedenNtenPunkt == 0) return;									// 0 -> soll überhaupt nichts anzeigen
			if((m_nGridTyp & ALDENOR_DIAGRAMM_GRID_PKTNR) == ALDENOR_DIAGRAMM_GRID_PKTNR) m_liGrid.Clear();
			double dTrennStrich = m_dTextHoehe * 2;										// Length of line
			double dTextAbstand = m_dTextHoehe * 2.5;									// Abstand der Textes vom Strich
			int nIndex = 0;
			// The line's own minimum distance is added so that the first point lines up with where
			// the line starts on the axis.
			double dAbstand = clLine.Rmin - m_dMin;
			for(int i = 0; i <((List<aldenorMessPunkt>)clLine).Count; i++) {						// Beginne am Anfang
				if(i > 0 && ((List<aldenorMessPunkt>)clLine)[i].m_clKoordinaten.IDENT_3D(((List<aldenorMessPunkt>)clLine)[i - 1].m_clKoordinaten))
					continue;													// identische Punkte wie in MFC-Programm löschen
				clOben.Set(m_clBasePoint.X +										// x.Koordinate der Achse
						   (((List<aldenorMessPunkt>)clLine)[i].m_dR + dAbstand) * m_dMasstab,		// Position der Punktnr
						   m_clBasePoint.Y + dMaxY,									// Break von links nach rechts
						   0.0);
				clUnten.Set(clOben.X, clOben.Y + dTrennStrich, 0.0);
				vdHandle VdHandle;
				CL_aldenorXData aldenorXDataLinie1 = GetXData(4);
				VdHandle = CL_aldenorVDRAW.CreateLine(clVdDocument, clOben, clUnten, 0.0, m_szLayer, (short)m_nFarbe, aldenorXDataLinie1);
				AddEntityToGroup(clVdDocument, VdHandle);
				if(nIndex % m_nJedenNtenPunkt == 0) {
					clUnten.Set(clOben.X, clOben.Y + dTextAbstand, 0.0);
					CL_aldenorXData aldenorXDataLnPkt1 = GetXData(4);
					VdHandle = CL_aldenorVDRAW.CreateText(clVdDocument, clUnten, ((List<aldenorMessPunkt>)clLine)[i].m_csPunktnr,
							VERJUST_MITTE, HORJUST_LINKS, m_dTextHoehe, Math.PI * 0.5,
							m_szLayer, (short)m_nFarbe, aldenorXDataLnPkt1);
					AddEntityToGroup(clVdDocument, VdHandle);
					if((m_nGridTyp & ALDENOR_DIAGRAMM_GRID_PKTNR) == ALDENOR_DIAGRAMM_GRID_PKTNR) m_liGrid.Add(clOben.X);
				}
				nIndex++;
			}
		}
		/*------------------------------------------------------------
		 * Zeiche die Punktenummern im vdDocument mit einer zusätzlichen Linie
		 *------------------------------------------------------------*/
		/// <summary>
		/// Zeiche die Punktenummern im Diagramm ein.
		/// </summary>
		/// <param name="clVdDocument">Modell Document.</param>
		/// <param name="clSpur">Die Spur aus der die Punktnummern genommen werden mit originalen Punkten (.bOrgPkt = true).</param>
		/// <param name="dBaseY"></param>
		/// <param name="dHoehe">Höhe der Punktenummern unter der Achse.</param>
		/// <param name="bPunktnrOben"></param>
		public void DrawPunktNr(vdDocument clVdDocument, CL_aldenorProfilePoly clSpur, double dBaseY, double dHoehe, bool bPunktnrOben) {
			Point3D clOben = new Point3D();
			Point3D clUnten = new Point3D();
			double dTextAbstand;
			double dTrennStrich;
			int nIndex, k;
			double dAbstand = 0;
			VdConstVerJust eVerJust = VERJUST_MITTE;
			VdConstHorJust eHorJust = HORJUST_LINKS;
			if(m_nJedenNtenPunkt == 0) return;									// 0 -> soll überhaupt nichts anzeigen
			if((m_nGridTyp & ALDENOR_DIAGRAMM_GRID_PKTNR) == ALDENOR_DIAGRAMM_GRID_PKTNR) m_liGrid.Clear();
			if(bPunktnrOben) {
				dTrennStrich = m_dTextHoehe * 2;							// Strichlänge
				dAbstand = 0.0;												// Abstand von der Achse
				dTextAbstand = m_dTextHoehe * 2.5;							// Abstand der Textes vom Strich
				eVerJust = VERJUST_MITTE;
				eHorJust = HORJUST_LINKS;
			}
			else {
				dTrennStrich = dHoehe;
				dAbstand = m_dTextHoehe * 0.5;
				dTextAbstand = m_dTextHoehe * 0.5;
				eVerJust = VERJUST_UNTEN;
				eHorJust = HORJUST_LINKS;
			}
			nIndex = 0;
			double dAbzug = 0.0 - m_dMin;
			for(k = 0; k < ((List<aldenorPointCut3D>)clSpur).Count; k++) {
				if(k > 0 && ((List<aldenorPointCut3D>)clSpur)[k].m_clPoint.IDENT_3D(((List<aldenorPointCut3D>)clSpur)[k - 1].m_clPoint))
					continue;												// identische Punkte wie in MFC-Programm löschen
				// Only points that come from the original line are labelled; cut points added
				// along the trace are left out and do not count toward every nth.
				if(!((List<aldenorPointCut3D>)clSpur)[k].m_bOrgPkt) continue;									// der Punkt kommt nicht von der Linie.
				// The point's x position is its cumulative distance along the trace up to this
				// point, shifted by the axis minimum and scaled.
				clOben.Set(m_clBasePoint.X + (clSpur.SchnittLaengeBis(k) + dAbzug) * m_dMasstab,// x.Koordinate der Achse
						   dBaseY,																	// Position der Punktenummern unterhalb der Achse
						   0.0);
				clUnten.Set(clOben.X, clOben.Y + dTrennStrich, 0.0);
				vdHandle VdHandle;
				CL_aldenorXData aldenorXDataLinie2 = GetXData(4);
				VdHandle = CL_aldenorVDRAW.CreateLine(clVdDocument, clOben, clUnten, 0.0, m_szLayer, (short)m_nFarbe, aldenorXDataLinie2);
				AddEntityToGroup(clVdDocument, VdHandle);
				if(nIndex % m_nJedenNtenPunkt == 0) {		// jede n-te Punktennummer
					clUnten.X = clOben.X - dAbstand;						// Textabstand von der Linie am Anfang
					clUnten.Y = clOben.Y + dTextAbstand;
					CL_aldenorXData aldenorXDataLnPkt2 = GetXData(4);
					VdHandle = CL_aldenorVDRAW.CreateText(clVdDocument, clUnten, ((List<aldenorPointCut3D>)clSpur)[k].m_csPunktnr,
							eVerJust, eHorJust,
							m_dTextHoehe, Math.PI * 0.5, m_szLayer, (short)m_nFarbe, aldenorXDataLnPkt2);
					AddEntityToGroup(clVdDocument, VdHandle);
					if((m_nGridTyp & ALDENOR_DIAGRAMM_GRID_PKTNR) == ALDENOR_DIAGRAMM_GRID_PKTNR) m_liGrid.Add(clOben.X);
				}
				nIndex++;
			}
		}
		/*------------------------------------------------------------
		 * Zeiche die Grid ins Modell-Document. Muss vorher ZeichneDiagramm aufgerufen werden.
		 * Da im m_liGrid alle GridWerte drin sind. Muss angepasst werden.
		 * Erst die sicheren horizontalen Linien anlegen, da bei einem Diagramm die volle
		 * Breite durchgezeichnet werden muss.
		 *------------------------------------------------------------*/
		/// <summary>
		/// Mache ein Raster in das Modell. Beginnend beim Anfang des Diagramms.
		/// </summary>
		/// <param name="clVdDocument">Modell.</param>
		/// <param name="clMaxPoint">Der Punkt wie hoch/wreit das Diagramm ist.</param>
		/// <param name="liZweiteAchse">Minima der 2. Achse</param>
		public void DrawGrid(vdDocument clVdDocument, Point3D clMaxPoint, List<double> liZweiteAchse) {
			Point3D clOben = new Point3D();
			Point3D clUnten = new Point3D();
			Point3D clPt = new Point3D();
			if(m_eRichtung == eAchsRichtung.Vertikal) {										// ist eine VERTIKALE ACHSE
				// The closing frame line at the far end of the diagram is always drawn, even when
				// the grid type switches the grid itself off.
				clOben.Set(m_clBasePoint.X, clMaxPoint.Y, 0.0);							// ist eine horizontale
				clUnten.Set(clMaxPoint.X, clMaxPoint.Y, 0.0);								// Linie nach rechts oben
			}
			else {																	// ist eine HORIZONTALE ACHSE
				clOben.Set(clMaxPoint.X, clMaxPoint.Y, 0.0);							// ist eine vertikale
				clUnten.Set(clMaxPoint.X, m_clBasePoint.Y, 0.0);							// Linie nach oben vom Ende der MinPlt(CXYZPoint) Höhe
			}
			vdHandle VdHandle;
			CL_aldenorXData aldenorXDataLinie3 = GetXData(ALDENOR_ACHSE_XED_GRID);
			VdHandle = CL_aldenorVDRAW.CreateLine(clVdDocument, clOben, clUnten, 0.0, m_szLayer, (short)m_nFarbe, aldenorXDataLinie3);
			AddEntityToGroup(clVdDocument, VdHandle);
			// The grid is drawn only when the flag matching this axis direction is set: the H flag
			// for vertical axes and the R flag for horizontal ones.
			if(m_nGridTyp == ALDENOR_DIAGRAMM_GRID_NO || ((m_nGridTyp & ALDENOR_DIAGRAMM_GRID_H) != ALDENOR_DIAGRAMM_GRID_H && m_eRichtung == eAchsRichtung.Vertikal) ||
					((m_nGridTyp & ALDENOR_DIAGRAMM_GRID_R) != ALDENOR_DIAGRAMM_GRID_R && m_eRichtung == eAchsRichtung.Horizontal)) return;	// kein Gitter

			double dTestLaenge = m_dTextHoehe * 0.5;

			// The marks variant draws only short crosses, each one text height long, at every
			// intersection of this axis' grid positions with those of the second axis, clipped to
			// the diagram frame.
			if((m_nGridTyp & ALDENOR_DIAGRAMM_GRID_MARKS) == ALDENOR_DIAGRAMM_GRID_MARKS) {	// Gitter aus HARFEN-Marken
				foreach(double dZeigeG in m_liGrid) {					// der Bereich wo die Vertikal-Achse ist.
					foreach(double dZeigeR in liZweiteAchse) {			// der Bereich wo die Horizontal-Achse ist.
						// es wird jetzt von dem Koordinatenschnittpunkt links mittig und rechst mittig eine Linie gezeichnet.
						if(m_eRichtung == eAchsRichtung.Vertikal) {	// ist eine VERTIKALE Achse, dann horizontale Linien
							clPt.X = dZeigeR;
							clPt.Y = dZeigeG;
							clOben.X = clPt.X - dTestLaenge;
							clOben.Y = clPt.Y;
							if(clOben.X < m_clBasePoint.X) clOben.X = m_clBasePoint.X;
							clUnten.X = clPt.X + dTestLaenge;
							clUnten.Y = clPt.Y;
							if(clUnten.X > clMaxPoint.X) clUnten.X = clMaxPoint.X;
						}
						else {										// ist eine HORIZONTALE Achse, dann vertikale Linien
							clPt.X = dZeigeG;
							clPt.Y = dZeigeR;
							clOben.X = clPt.X;
							clOben.Y = clPt.Y - dTestLaenge;
							if(clOben.Y < m_clBasePoint.Y) clOben.Y = m_clBasePoint.Y;
							clUnten.X = clPt.X;
							clUnten.Y = clPt.Y + dTestLaenge;
							if(clUnten.Y > clMaxPoint.Y) clUnten.Y = clMaxPoint.Y;
						}
						CL_aldenorXData aldenorXDataLinie4 = GetXData(ALDENOR_ACHSE_XED_GRID);
						VdHandle = CL_aldenorVDRAW.CreateLine(clVdDocument, clOben, clUnten, 0.0, m_szLayer, (short)m_nFarbe, aldenorXDataLinie4);
						AddEntityToGroup(clVdDocument, VdHandle);
					}
				}
			}
			else {														// Linienbreites Gitter
				// m_liGrid holds absolute drawing coordinates collected during drawing, so Draw or
				// a point-number method has to run before this method, or it draws no grid lines.
				foreach(double dZeig in m_liGrid) {						// der Bereich wo die Vertikal-Achse ist.
					if(m_eRichtung == eAchsRichtung.Vertikal) {			// ist eine VERTIKALE Achse, dann horizontale Linien
						clOben.X = m_clBasePoint.X;
						clOben.Y = dZeig;
						clUnten.X = clMaxPoint.X;
						clUnten.Y = clOben.Y;
					}
					else {												// ist eine HORIZONTALE Achse, dann vertikale Linien
						clOben.X = dZeig;
						clOben.Y = m_clBasePoint.Y;
						clUnten.X = clOben.X;
						clUnten.Y = clMaxPoint.Y;
					}
					CL_aldenorXData aldenorXDataLinie5 = GetXData(ALDENOR_ACHSE_XED_GRID);
					VdHandle = CL_aldenorVDRAW.CreateLine(clVdDocument, clOben, clUnten, 0.0, m_szLayer, (short)m_nFarbe, aldenorXDataLinie5);
					AddEntityToGroup(clVdDocument, VdHandle);
				}
			}
		}
		/*------------------------------------------------------------
		 * Zeiche die Horizontale in das Document, um z.b. eine Fläche zu
		 * verdecken, bzw. als Hintergrund zu setzen, bzw. hatch-fläche.
		 * Besser machbar mit: m_dGesamtLaenge als Abstand und m_dGesamtLaengePlt
		 * als Länge der Solid-Fläche
		 *------------------------------------------------------------*/
		internal void DrawHorizont(VectorDraw.Professional.vdObjects.vdDocument clVdDocument, aldenor.GEO.Point3D BasePoint, double dHoehe, String szLegende) {
			Point3D clOben = new Point3D();
			Point3D clUnten = new Point3D();
			Point3D clOben1 = new Point3D();
			Point3D clLegnd = new Point3D();
			// Vertical axes are left out on purpose: this method draws nothing for them.
			if(m_eRichtung == aldenor.Achse.eAchsRichtung.Vertikal) return;							// zu viel Aufwand mit Höhenlinienverdeck in Hochachse
			// Horizontale verdeckung
			clOben.Set(BasePoint);
			clUnten.Set(BasePoint);
			// The band starts 25 text heights left of the base point to leave room for the legend
			// text, and it extends right by the plotted length, so Prepare must have set
			// m_dGesamtLaengePlt beforehand.
			clOben.X -= m_dTextHoehe * 25;								// an die Achse rechts anschließen.
			clUnten.X += m_dGesamtLaengePlt;							// wie ist die max-Länge der Achse im Diagramm: Basis X-Wert
			clOben1.Set(clOben);
			clLegnd.Set(clUnten);
			clOben1.Y += dHoehe;
			clLegnd.Y += dHoehe;
			vdHandle VdHandle;
			CL_aldenorXData aldenorXDataLinieHo = GetXData(ALDENOR_ACHSE_XED_LEGENDE);
			// The band's lines are tagged with the legend marker, not the grid marker.
			VdHandle = CL_aldenorVDRAW.CreateLine(clVdDocument, clOben, clUnten, 0.0, m_szLayer, (short)m_nFarbe, aldenorXDataLinieHo);
			AddEntityToGroup(clVdDocument, VdHandle);
			// den Kopffuß
			if(dHoehe == 0) return;
			CL_aldenorXData aldenorXDataLinie6 = GetXData(ALDENOR_ACHSE_XED_LEGENDE);
			VdHandle = CL_aldenorVDRAW.CreateLine(clVdDocument, clOben1, clOben, 0.0, m_szLayer, (short)m_nFarbe, aldenorXDataLinie6);
			AddEntityToGroup(clVdDocument, VdHandle);

			CL_aldenorXData aldenorXDataLinie7 = GetXData(ALDENOR_ACHSE_XED_LEGENDE);
			VdHandle = CL_aldenorVDRAW.CreateLine(clVdDocument, clLegnd, clUnten, 0.0, m_szLayer, (short)m_nFarbe, aldenorXDataLinie7);
			AddEntityToGroup(clVdDocument, VdHandle);

			clOben.Set(BasePoint);
			clUnten.Set(BasePoint);
			clUnten.Y += dHoehe;
			CL_aldenorXData aldenorXDataLinie8 = GetXData(ALDENOR_ACHSE_XED_LEGENDE);
			VdHandle = CL_aldenorVDRAW.CreateLine(clVdDocument, clOben, clUnten, 0.0, m_szLayer, (short)m_nFarbe, aldenorXDataLinie8);
			AddEntityToGroup(clVdDocument, VdHandle);

			if(szLegende == null || szLegende.Length <= 0) return;
			// die Legende in den Hintergrund reinsetzen.
			clOben.Set(BasePoint);
			clOben.X -= m_dTextHoehe * 25;
			clOben.X += m_dTextHoehe * 0.5;
			clOben.Y += m_dTextHoehe * 0.25;
			CL_aldenorXData aldenorXDataLegndText = GetXData(ALDENOR_ACHSE_XED_LEGENDE);
			VdHandle = CL_aldenorVDRAW.CreateText(clVdDocument, clOben, szLegende, VERJUST_UNTEN, 
					HORJUST_LINKS, m_dTextHoehe, 0.0,
					m_szLayer, (short)m_nFarbe, aldenorXDataLegndText);
			AddEntityToGroup(clVdDocument, VdHandle);
		}
		/*------------------------------------------------------------
		 * Ist ein bestimmtes XEDCRecord in der Appllikaton m_szApl vorhanden?
		 *------------------------------------------------------------*/
		internal CL_aldenorXData GetXData(int nKzXEDAchse) {
			// Every drawn entity gets a full copy of the axis settings, so any single tick, text
			// or line of the axis is enough for GetExtData to rebuild it.
			CL_aldenorXData vdRecord = new CL_aldenorXData();
			gPoint gpBase = new gPoint(m_clBasePointOrg.X, m_clBasePointOrg.Y, m_clBasePointOrg.Z);
			if(m_eTyp == eAchsTyp.Value) {
				vdRecord.Add(1001, m_szApplikation);   // Application name Journal
				vdRecord.Add(1002, "{");               // open brace
				// This marker must stay at the third position; IstAchsElement checks index 2 for
				// exactly this value.
				vdRecord.Add(1070, ALDENOR_ACHSE_XED);
				vdRecord.Add(1071, (int)m_eTyp);
				vdRecord.Add(1071, m_nId);
				vdRecord.Add(1071, (int)m_eVersion);
				// The element code passed in distinguishes axis line, ticks, texts, legend and
				// grid; GetExtData reads it into a local variable and does not keep it.
				vdRecord.Add(1071, nKzXEDAchse);
				vdRecord.Add(1071, m_nAppXED);
				vdRecord.Add(1071, m_nAppKennung);
				vdRecord.Add(1071, m_nFarbe);
				vdRecord.Add(1071, (int)m_eRichtung);
				vdRecord.Add(1071, (int)m_eAusrichtung);
				vdRecord.Add(1071, m_bSaveGrid ? 1 : 0);
				vdRecord.Add(1071, m_nGridTyp);
				vdRecord.Add(1071, m_bTextLinksUnten ? 1 : 0);
				vdRecord.Add(1071, m_nJedenNtenPunkt);
				vdRecord.Add(1040, m_dTextHoehe);
				vdRecord.Add(1040, m_dMin);
				vdRecord.Add(1040, m_dMax);
				vdRecord.Add(1071, m_bDoNoMarke ? 1 : 0);
				vdRecord.Add(1040, m_dNoMarke);
				vdRecord.Add(1040, m_dStep);
				vdRecord.Add(1040, m_dStepTxt);
				vdRecord.Add(1040, m_dMasstab);
				vdRecord.Add(1010, gpBase);
				vdRecord.Add(1070, m_szFormat);
				vdRecord.Add(1002, "}");				// close brace
			}
			else {
				vdRecord.Add(1001, m_szApplikation);   // Application name Journal
				vdRecord.Add(1002, "{");				// open brace
				vdRecord.Add(1070, ALDENOR_ACHSE_XED);
				vdRecord.Add(1071, (int)m_eTyp);
				vdRecord.Add(1071, m_nId);
				vdRecord.Add(1071, (int)m_eVersion);
				vdRecord.Add(1071, nKzXEDAchse);
				vdRecord.Add(1071, m_nAppXED);
				vdRecord.Add(1071, m_nAppKennung);
				vdRecord.Add(1071, m_nFarbe);
				vdRecord.Add(1071, (int)m_eRichtung);
				vdRecord.Add(1071, (int)m_eAusrichtung);
				vdRecord.Add(1071, m_bSaveGrid ? 1 : 0);
				vdRecord.Add(1071, m_nGridTyp);
				vdRecord.Add(1071, m_bTextLinksUnten ? 1 : 0);
				vdRecord.Add(1071, m_nJedenNtenPunkt);
				vdRecord.Add(1040, m_dTextHoehe);
				// The dates are always stored with the fixed mask "dd.MM.yyyy" so GetExtData can
				// parse them back, whatever display mask m_szMaske holds.
				vdRecord.Add(1000, m_dtMinDate.ToString("dd.MM.yyyy"));
				vdRecord.Add(1000, m_dtMaxDate.ToString("dd.MM.yyyy"));
				vdRecord.Add(1071, m_nStep);
				vdRecord.Add(1071, m_nStepTxt);
				vdRecord.Add(1071, (int)m_eDoStep);
				vdRecord.Add(1071, (int)m_eDoStepTxt);
				vdRecord.Add(1040, m_dMasstab);
				vdRecord.Add(1010, gpBase);
				vdRecord.Add(1070, m_szMaske);
				vdRecord.Add(1002, "}");				// close brace
			}
			return vdRecord;
		}
		/*------------------------------------------------------------
		 * Ist es ein Text, zeiche mir die Legende.
		 *------------------------------------------------------------*/
		/// <summary>
		/// Ist das Object ein Text-Object, dann es als m_szLegende übernehmen.
		/// </summary>
		/// <param name="vdObj">Das Object.</param>
		/// <returns>true: es ist der Text für die Legende des Diagramms.</returns>
		public Boolean GetLegendeText(vdFigure vdObj) {
			// Only an exact vdText matches; derived text types are not accepted.
			if(vdObj.GetType() == typeof(vdText)) {									// Standard-CAD-Text, dann ist es der Text für die Legnde
				vdText clVdText = (vdText)vdObj;									// des Diagrämmchen.
				m_szLegende = clVdText.TextString.Trim();
				return true;
			}
			else return false;
		}
		/*------------------------------------------------------------
		 * Füge der Gruppe mit ALDENOR_DIAGRAMM das Entity als Member hinzu.
		 *------------------------------------------------------------*/
		/// <summary>
		/// Object/Entity zur Gruppe hinzufügen.
		/// </summary>
		/// <param name="clVdDocument">Document.</param>
		/// <param name="vdObj">Das Object/Das Entity</param>
		public void AddEntityToGroup(vdDocument clVdDocument, vdFigure vdObj) {
			// All entities of one axis, including those from different draw calls, go into the
			// group named after the id, so the id must be unique for each axis in the document.
			String szGroup = String.Format("ALDENOR_DIAGRAMM{0}", m_nId);	// ohne Leerzeichen
			CL_aldenorVDRAW.AddToGroup(clVdDocument, szGroup, vdObj);
		}
		/*------------------------------------------------------------
		 *------------------------------------------------------------*/
		/// <summary>
		/// Füge die Entiti der Gruppe hinzu.
		/// </summary>
		/// <param name="clVdDocument">Document.</param>
		/// <param name="VdHandle">Entity-Handle.</param>
		public void AddEntityToGroup(vdDocument clVdDocument, vdHandle VdHandle) {
			// Handles that do not resolve to a figure are ignored instead of causing an error.
			vdFigure vdObj = (vdFigure)clVdDocument.FindFromHandle(VdHandle, typeof(VectorDraw.Professional.vdPrimaries.vdFigure));
			if(vdObj != null) AddEntityToGroup(clVdDocument, vdObj);
		}
		/*------------------------------------------------------------
		 * Ist dieses Objekt ein Aldenor-Achsobjekt (XED)
		 *------------------------------------------------------------*/
		private Boolean IstAchsElement(vdXProperties xData) {
			// The record layout written by GetXData always puts the application name at index 0,
			// the opening brace at 1 and the axis marker (group code 1070) at 2, so index 2 alone
			// decides whether the entity belongs to an axis. Fewer entries are no axis record.
			if(xData.Count < 3) return false;
			if(xData[2].Name != "1070") return false;							// wurde kein Kennzeichen gefunden, ist es keine Achslinie.
			int nAppKennung = (int)xData[2].PropValue;
			if(nAppKennung != ALDENOR_ACHSE_XED) return false;						// ist es eine Achslinie von meiner APL?
			return true;
		}
		/*------------------------------------------------------------
		 * Hole aus der XED die Daten der Achse.
		 *------------------------------------------------------------*/
		/// <summary>
		/// Bauen der XED, Hole aus der XED des Entities/Object die Daten der Achse.
		/// Die Texthöhe wird auch übernommen. Sollte also die erste XED-Information sein.
		/// </summary>
		/// <param name="vdObj">Das entity.</param>
		/// <returns>true:es konnte als Achse angelegt werden.</returns>
		public Boolean GetExtData(vdFigure vdObj) {
			Boolean bVorhanden = false;
			int nKennungAchse;
			vdXProperties clVdXProp = vdObj.XProperties;
			if(clVdXProp == null) return bVorhanden;
			if(!IstAchsElement(clVdXProp)) return bVorhanden;
			try {
				// Indices 3 to 16 follow exactly the order in which GetXData adds the shared
				// fields; inserting or reordering a field in GetXData shifts every index here and
				// breaks reading of drawings saved before the change.
				m_eTyp = (eAchsTyp)clVdXProp[3].PropValue;
				m_nId = (int)clVdXProp[4].PropValue;
				m_eVersion = (eAchsVersion)clVdXProp[5].PropValue;
				nKennungAchse = (int)clVdXProp[6].PropValue;
				m_nAppXED = (int)clVdXProp[7].PropValue;
				m_nAppKennung = (int)clVdXProp[8].PropValue;
				m_nFarbe = (int)clVdXProp[9].PropValue;
				m_eRichtung = (eAchsRichtung)clVdXProp[10].PropValue;
                m_eAusrichtung = (eAchsAusrichtung)clVdXProp[11].PropValue;
				m_bSaveGrid = ((int)clVdXProp[12].PropValue == 1) ? true : false;
				m_nGridTyp = (int)clVdXProp[13].PropValue;
				m_bTextLinksUnten = ((int)clVdXProp[14].PropValue == 1) ? true : false;
				m_nJedenNtenPunkt = (int)clVdXProp[15].PropValue;
				m_dTextHoehe = (double)clVdXProp[16].PropValue;

				// From index 17 on the layout depends on the axis type: value axes store doubles
				// and the no-mark flag, date axes store the two dates as strings and the integer
				// steps, so the type read at index 3 must be known before these casts.
				if(m_eTyp == eAchsTyp.Value) {
					m_dMin = (double)clVdXProp[17].PropValue;
					m_dMax = (double)clVdXProp[18].PropValue;
					m_bDoNoMarke = ((int)clVdXProp[19].PropValue == 1) ? true : false;
					m_dNoMarke = (double)clVdXProp[20].PropValue;
					m_dStep = (double)clVdXProp[21].PropValue;
					m_dStepTxt = (double)clVdXProp[22].PropValue;
					m_dMasstab = (double)clVdXProp[23].PropValue;
					// The stored point is the original base point (m_clBasePointOrg at write
					// time), but it is restored into m_clBasePoint, so an axis rebuilt from
					// extended data draws at the original base point.
					m_clBasePoint = new Point3D(((gPoint)clVdXProp[24].PropValue).x, ((gPoint)clVdXProp[24].PropValue).y, ((gPoint)clVdXProp[24].PropValue).z);
					// The format string sits at index 25 before the closing brace; the count check
					// lets records without that entry still load and keep the current format.
					if(clVdXProp.Count > 25)
						m_szFormat = (String)clVdXProp[25].PropValue;
				}
				else {
					// The dates are written with the fixed mask "dd.MM.yyyy", independent of the
					// display mask, so parsing with the same mask and the invariant culture reads
					// them back the same way on any system locale.
					m_dtMinDate = DateTime.ParseExact((String)clVdXProp[17].PropValue, "dd.MM.yyyy", CultureInfo.InvariantCulture);
					m_dtMaxDate = DateTime.ParseExact((String)clVdXProp[18].PropValue, "dd.MM.yyyy", CultureInfo.InvariantCulture);
					m_nStep = (int)clVdXProp[19].PropValue;
					m_nStepTxt = (int)clVdXProp[20].PropValue;
					m_eDoStep = (eTicksEvery)clVdXProp[21].PropValue;
					m_eDoStepTxt = (eTicksEvery)clVdXProp[22].PropValue;
					m_dMasstab = (double)clVdXProp[23].PropValue;
					m_clBasePoint = new Point3D(((gPoint)clVdXProp[24].PropValue).x, ((gPoint)clVdXProp[24].PropValue).y, ((gPoint)clVdXProp[24].PropValue).z);
					if(clVdXProp.Count > 25)
						m_szMaske = (String)clVdXProp[25].PropValue;
				}
			}
			catch {
				return false;
			}
			// The layer is taken from the entity itself rather than from the extended data, which
			// does not store it.
			m_szLayer = vdObj.Layer.Name;
			return true;
		}
	}
}

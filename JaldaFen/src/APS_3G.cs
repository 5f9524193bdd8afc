/*
 * Rover type that reports eRoverType.APS_3L and otherwise keeps its base class behaviour.
 */
namespace JaldaFen
{
	class APS_3G : Rovertyp
	{
		public override eRoverType RoverTyp
        {
            get
            {
                return eRoverType.APS_3L;
            }
        }
	}
}

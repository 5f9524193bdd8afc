// Stand-in for VectorDraw's constants and action results, written from the project's calls.
namespace VectorDraw.Professional.Constants
{
    public enum VdConstVerJust
    {
        VdTextVerBaseLine = 0,
        VdTextVerBottom = 1,
        VdTextVorCenter = 2,
        VdTextVerTop = 3,
    }

    public enum VdConstHorJust
    {
        VdTextHorLeft = 0,
        VdTextHorCenter = 1,
        VdTextHorRight = 2,
    }
}

namespace VectorDraw.Actions
{
    /// <summary>The result of a user action.</summary>
    public enum StatusCode
    {
        Success = 0,
        Cancel = 1,
        Error = 2,
    }
}

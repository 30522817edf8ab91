/*
 * Lists two choices, CURRENT_PERCENTAGE with value 0 and TOTAL_PERCENTAGE with value 1.
 */
namespace CyleDor.DorbeRio
{
    public enum PROGRESS_SEPARATE
    { CURRENT_PERCENTAGE,TOTAL_PERCENTAGE }
}

/*
 * Ties the base value to the get-up-from-back motion, with no other settings.
 */
namespace Gallevik
{
  internal sealed class GetupFromBackProfile:ValueWrapper
  {
    public GetupFromBackProfile()
    {
      Value = PlayerMotion.GetupFromBack;
    }//GetupFromBackProfile
  }//GetupFromBackProfile
}

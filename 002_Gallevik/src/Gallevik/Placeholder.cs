/*
 * Declares an empty sealed class with no fields, members or behavior.
 */
using TinMan;

namespace Gallevik
{
  internal sealed class Placeholder
  {
  }//Placeholder
}

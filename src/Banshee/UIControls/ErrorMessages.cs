/*
 * Declares an empty ErrorMessages class that holds no fields or methods.
 */
using System.Windows.Forms;
using Banshee.nModbus4;


namespace Banshee.UIControls
{
    class ErrorMessages
    {
      
    }
}

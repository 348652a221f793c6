/*
 * Names three service categories: Include, Extra and Insurance.
 */
namespace garleTix.ViewModels
{
    public enum Service
    {
        Include,
        Extra,
        Insurance,
    }
}

/*
 * Two search scopes; zero, the default value, limits searching to the main folder.
 */
namespace Alvono.CommonPlugCenter.LayoutDisplayPluginLib
{
    enum SearchMode
    {
        OnlyInMainFolder = 0,
        InAllSubFolder = 1   
    }
}

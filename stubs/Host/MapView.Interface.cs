// Stand-in for the host application's map view interface library, written from the callers in this
// project.
using System.Collections.Generic;

namespace LANNOLOR.Amelia.MapView.Interface.Services
{
    /// <summary>
    /// The selection and highlights of the map, by table and element id.
    /// </summary>
    public interface IMapViewAccessor
    {
        List<string> GetSelectedMuids(string tableName);

        /// <summary>
        /// Clears the map selection of the table, or of every table when tableName is null.
        /// </summary>
        void ClearSelection(string tableName);

        void SetSelectionMuids(Dictionary<string, List<string>> selection);

        void Highlight(List<KeyValuePair<string, List<string>>> items);

        void RemoveHighlight();
    }
}

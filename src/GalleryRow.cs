/*
 * Holds one gallery table row: a name and a quantity.
 */
namespace TalneTra.UI.Controls;

public sealed record GalleryRow(string Name, int Quantity);

using UnityEngine;

/// <summary>
/// The info box a screen shows for a selected character, beside the InfoBox it shows for items.
/// InfoBox.Set fills it from the character's cumulative attributes.
/// </summary>
class CharacterInfoBox : InfoBox
{
    public CharacterInfoBox(GameObject parent, string rootName) : base(parent, rootName)
    {
    }
}

/*
 * Editor-created asset that holds one free-form, multi-line text field.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Notes", menuName = "Notes")]
public class Notes : ScriptableObject
{
    [TextArea (5, 100)]
    public string notes;
}

/*
 * Writes the values of two TMP dropdowns into a text label when a button is pressed.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

//Attach this script as a Parent GameObject to your Dropdown GameObjects
public class DropdownSample : MonoBehaviour
{
    [SerializeField]
    private TextMeshProUGUI text;

    [SerializeField]
    private TMP_Dropdown dropdownWithoutPlaceholder;

    [SerializeField]
    private TMP_Dropdown dropdownWithPlaceholder;

    public void OnButtonClick()
    {
        // A value of -1 on the placeholder dropdown means nothing is chosen yet, so the error text
        // is shown instead.
        text.text = dropdownWithPlaceholder.value > -1 ?
        "Selected values:\n" + dropdownWithoutPlaceholder.value.ToString() + " - " + dropdownWithPlaceholder.value.ToString()
        : "Error: Please make a selection";
    }
}

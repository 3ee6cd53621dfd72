/*
 * Runs a per-player inventory bar: Fire3 opens or closes it when any slot is shown, the horizontal
 * axis steps a highlight over shown slots, and two Fire1 presses pick slots to combine. A type
 * maps to a slot by its position in inventoryItemTypes. CombineItems hands the picked pair to
 * combinedItems, then ReleaseSelections clears both picks and closes the bar.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerObjectSelection : MonoBehaviour
{
	public Action<ItemType, ItemType> combinedItems;
	public Button[] inventoryItems;
	public Image selectorHighlight;
	public Image firstSelected;
	/// <summary>
	/// Parallel to inventoryItems: the type at position i belongs to the button at position i.
	/// </summary>
	[SerializeField] private List<ItemType> inventoryItemTypes;
	int ScrapMetalCount;
	[SerializeField] string PlayerInputPrefix;

	int index = 2;   // index actually selected
	public int selection1 = -1;   // index selected for operation as first
	public int selection2 = -1;	 // index selected for operation as second

	[SerializeField]
	float delayBetweenSelectionChange = 0.25f;
	/// <summary>
	/// Time since the last highlight move, capped at delayBetweenSelectionChange; a move is allowed
	/// only once it reaches that cap.
	/// </summary>
	float selectionCoolDown;

	public bool IsAccessingInventory;
	public Action StartedAccessingInventory;
	public Action StoppedAccessingInventory;
	public ItemType ItemTypeSelected
	{
		get
		{
			if (selection1 == -1)
				return ItemType.None;
			else
				return inventoryItemTypes[selection1];
		}
	}

	// Update is called once per frame
	public void Update()
    {
		if (inventoryItems.Length == 0)
		{
			return;
		}
		if (Input.GetButtonDown(PlayerInputPrefix+"Fire3"))
		{
			// if we have any items toggle menu on off
			if (inventoryItems.Where(x => x.gameObject.activeSelf).Count() > 0)
			{
				IsAccessingInventory = !IsAccessingInventory;
				if (IsAccessingInventory)
					StartedAccessingInventory?.Invoke();
				else
					StoppedAccessingInventory?.Invoke();
				selectorHighlight.gameObject.SetActive(IsAccessingInventory);
			}
		}

		if (!IsAccessingInventory)
		{
			return;
		}

		// With the default 0.25 s delay, holding the stick moves the highlight at most once every
		// 0.25 s, because each move resets the cooldown to 0.
		selectionCoolDown = Mathf.Min(selectionCoolDown+Time.deltaTime, delayBetweenSelectionChange);

		if (Input.GetAxis(PlayerInputPrefix + "Horizontal") > 0.7f && selectionCoolDown ==  delayBetweenSelectionChange)
		{
			IncreaseSelection();
			selectionCoolDown = 0;
		}
		if (Input.GetAxis(PlayerInputPrefix + "Horizontal") < -0.7f && selectionCoolDown == delayBetweenSelectionChange)
		{
			DecreaseSelection();
			selectionCoolDown = 0;
		}

		if (Input.GetButtonDown(PlayerInputPrefix + "Fire1"))
		{
			// The first press stores the slot; the second stores the other slot and combines at
			// once, so one pair needs two presses.
			if (selection1 == -1)
			{
				selection1 = index;
				if (inventoryItems[index] != null)
				{
					firstSelected.gameObject.SetActive(true);
					firstSelected.transform.position = inventoryItems[selection1].transform.position;
				}
			}
			else if (selection2 == -1)
			{
				firstSelected.gameObject.SetActive(false);
				selection2 = index;
				CombineItems();
				ReleaseSelections();
			}
		}

		// A move just above resets the cooldown to 0, so the highlight follows the selection in
		// that same frame.
		if (selectionCoolDown == 0)
		{
			if (inventoryItems[index] != null)
			{
				selectorHighlight.transform.position = inventoryItems[index].transform.position;
			}
		}
	}

	public void ReleaseSelections()
	{
		selection1 = -1;
		selection2 = -1;
		if (IsAccessingInventory)
			StoppedAccessingInventory?.Invoke();
		IsAccessingInventory = false;
		selectorHighlight.gameObject.SetActive(false);
		firstSelected.gameObject.SetActive(false);
	}

	/// <summary>
	/// A type absent from inventoryItemTypes gives index -1, and indexing inventoryItems with it
	/// throws.
	/// </summary>
	internal void AddItem(ItemType itemType)
	{
		var index = inventoryItemTypes.IndexOf(itemType);
		inventoryItems[index].gameObject.SetActive(true);
	}

	internal void RemoveItem(ItemType itemType)
	{
		var index = inventoryItemTypes.IndexOf(itemType);
		inventoryItems[index].gameObject.SetActive(false);
	}

	private void IncreaseSelection()
	{
		// Stops at the last slot instead of wrapping. Null or inactive slots are skipped by
		// stepping again; with no shown slot that way, the selection stays where it was.
		if (index == inventoryItems.Length - 1)
			return;
		int from = index;
		index = Mathf.Abs((index + 1) % (inventoryItems.Length));
		if (inventoryItems[index] == null || !inventoryItems[index].isActiveAndEnabled)
		{
			IncreaseSelection();
			if (inventoryItems[index] == null || !inventoryItems[index].isActiveAndEnabled)
				index = from;
		}
	}
	/// <summary>
	/// Stops at slot 0. Example: slot 0 shown, slot 1 hidden, index 2: it steps to 1, recurses to
	/// 0, which is shown, so index ends at 0.
	/// </summary>
	private void DecreaseSelection()
	{
		if (index == 0)
			return;
		int from = index;
		index = Mathf.Abs((index - 1) % (inventoryItems.Length));
		if (inventoryItems[index] == null || !inventoryItems[index].isActiveAndEnabled)
		{
			DecreaseSelection();
			if (inventoryItems[index] == null || !inventoryItems[index].isActiveAndEnabled)
				index = from;
		}
	}

	public void AddScrapMetal()
	{
		var i = inventoryItemTypes.IndexOf(ItemType.ScrapMetal1);
		ScrapMetalCount += 1;
		if (ScrapMetalCount == 1)
		{
			inventoryItems[i].gameObject.SetActive(true);
		}
		else if (ScrapMetalCount == 3)
		{
			// At the third piece the slot's type becomes ScrapMetal3, the type CombineItems checks
			// for; the label then reads Metal3x.
			inventoryItemTypes[i] = ItemType.ScrapMetal3;
		}
		inventoryItems[i].gameObject.GetComponentInChildren<Text>().text = "Metal" + ScrapMetalCount + "x";
	}
	public void CombineItems()
	{
		if (ItemTypeSelected == ItemType.ScrapMetal3 || inventoryItemTypes[selection2] == ItemType.ScrapMetal3)
		{
			if (ItemTypeSelected == ItemType.BlueprintOfEasyAutomation || inventoryItemTypes[selection2] == ItemType.BlueprintOfEasyAutomation)
			{
				// Below 3 the pair is dropped without calling combinedItems.
				if (GameManager.singleton.OdiJr < 3)
				{
					ReleaseSelections();
					return;
				}
				var i = inventoryItemTypes.IndexOf(ItemType.Automaton);
				inventoryItems[i].gameObject.SetActive(true);
				inventoryItems[selection1].gameObject.SetActive(false);
				inventoryItems[selection2].gameObject.SetActive(false);
				// Reset to fixed slots so combinedItems gets ScrapMetal3 first and the blueprint
				// second, whichever was picked first.
				selection1 = inventoryItemTypes.IndexOf(ItemType.ScrapMetal3);
				selection2 = inventoryItemTypes.IndexOf(ItemType.BlueprintOfEasyAutomation);
			}
		}

		combinedItems?.Invoke(ItemTypeSelected, inventoryItemTypes[selection2]);
		ReleaseSelections();
	}
}

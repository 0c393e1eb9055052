using System;

namespace DrameTec.SlideMenu
{
	public class SlideMenuItems : System.Collections.CollectionBase {

		/// <summary>
		/// Adds an item to the collection.
		/// </summary>
		/// <param name="i">Slide menu item to be added to the collection.</param>
		public void Add(SlideMenuItem i) 
		{
			List.Add(i);
		}

		/// <summary>
		/// Removes an item from the collection.
		/// </summary>
		/// <param name="i">Index of the item to be removed.</param>
		public void Remove(int i) 
		{
			this.List.RemoveAt(i);
		}
		
		/// <summary>
		/// Gets a slide menu item at a specified index.
		/// </summary>
		public SlideMenuItem this[int index]
		{
			get 
			{
				return (SlideMenuItem)List[index];
			}
		}
		
		/// <summary>
		/// Returns an item in the collection for a specified item id.
		/// </summary>
		/// <param name="itemId">Item id of the item to find.</param>
		public SlideMenuItem GetItemById(string itemId)
		{
			// Ids are compared with ==, which is an exact and case-sensitive string match. When
			// ids repeat, the first match in list order wins.
			foreach (SlideMenuItem currentItem in List)
			{
				if (currentItem.ID == itemId)
					return currentItem;
			}
			return null;
		}

		/// <summary>
		/// Inserts an item after an item with a specified item id.
		/// </summary>
		/// <param name="itemId">Item id of the item after which we need to insert a new item.</param>
		/// <param name="item">Item to insert.</param>
		public void InsertItemAt(string itemId, SlideMenuItem item) 
		{
			SlideMenuItem insertAfter = GetItemById(itemId);

			// An unknown id throws instead of appending, so the caller always gets a defined
			// position or an error.
			if (insertAfter == null)
				throw new System.Exception("Slide menu item with id \"" + itemId + "\" not found.");

			if (item is Child && insertAfter is Parent) 
			{
				int i = List.IndexOf(insertAfter) + 1;
				// Skipping the children that follow the parent makes the new child land at the end
				// of that parent's group. For example, with [P1, C1, C2, P2], inserting a child
				// after P1 puts it at index 3, before P2.
				while (i < List.Count && List[i] is Child)
					i++;
				List.Insert(i, item);
			}
			else
				List.Insert(List.IndexOf(insertAfter) + 1, item);
		}
	}
}

/*
 * Treats the controls under a container that implement IControlGroupItem and share a
 * GroupIdentifier as one choice group, in the manner of radio buttons. It can read the
 * IValuable<T> value of the selected item, or select the item whose value equals a given one,
 * optionally focusing it. Both go through GetControls, which searches the whole tree below the
 * container and requires every member of a group to have the same type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace IxdaTor.WinForms {
  public static class ControlGroupHelper {
    public static T GetSelectedValue<T>(this Control container, string groupIdentifier) {
      // Single throws unless exactly one item of the group is selected.
      return (GetControls(container, groupIdentifier).Single(o => o.Selected) as IValuable<T>).Value;
    }
    public static void SelectValue<T>(this Control container, string groupIdentifier, T value) {
      SelectValue(container, groupIdentifier, value, false);
    }
    public static void SelectValue<T>(this Control container, string groupIdentifier, T value, bool focus) {
      foreach (IControlGroupItem groupItem in GetControls(container, groupIdentifier)) {
        // Every item is assigned, so the previous selection is cleared. If several items have
        // equal values, all of them end up selected.
        groupItem.Selected = (groupItem as IValuable<T>).Value.Equals(value);
        if (groupItem.Selected && focus) {
          Control control = groupItem as Control;
          if (control.CanFocus) {
            control.FocusEx();
          }
        }
      }
    }
    static IEnumerable<IControlGroupItem> GetControls(Control container, string groupIdentifier) {
      IEnumerable<IControlGroupItem> result = container.GetAllControls().OfType<IControlGroupItem>().Where(o => o.GroupIdentifier == groupIdentifier);
      // Each member's type is compared with the first one's. An empty group passes because Any is
      // false on an empty sequence. The query is lazy and is evaluated again each time it is
      // enumerated.
      if (result.Any(o => !o.GetType().Equals(result.First().GetType()))) {
        throw new Exception("All controls with same group identifier must have the same type");
      }
      return result;
    }
  }
}

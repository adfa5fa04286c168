/*
 * Equality for update file entries by FileName alone, so entries with the same name in different
 * target folders count as equal.
 */
using System.Collections.Generic;

namespace belbebex.wpos.App.Common.LiveUpdate
{
    public class LiveUpdateFileComparer : IEqualityComparer<LiveUpdateFileInfo>
    {
        #region IEqualityComparer Members

        bool IEqualityComparer<LiveUpdateFileInfo>.Equals(LiveUpdateFileInfo x, LiveUpdateFileInfo y)
        {
            if (object.ReferenceEquals(x, y))
            {
                return true;
            }

            if (object.ReferenceEquals(x, null) || object.ReferenceEquals(y, null))
            {
                return false;
            }

            // Ordinal, case-sensitive comparison: "App.dll" and "app.dll" differ.
            return x.FileName == y.FileName;
        }

        int IEqualityComparer<LiveUpdateFileInfo>.GetHashCode(LiveUpdateFileInfo obj)
        {
            // Needs a non-null FileName; a null one throws here.
            return obj.FileName.GetHashCode();
        }
        #endregion
    }
}

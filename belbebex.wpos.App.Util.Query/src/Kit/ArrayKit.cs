/*
 * Generic helpers that find every index where an array element Equals a target, e.g.
 * locate({1,2,1}, 1) gives {0,2}; isInclude tests for any match.
 */
using System;
using System.Collections.Generic;

namespace belbebex.wpos.App.Util.Query.Kit
{
	public class ArrayKit<T>
	{
		public int[] locate(T[] bArray,T bTarget)
		{
			List<int> locates = new List<int>();
			for(int i=0 ;i<bArray.Length;i++)
			{
				if(bArray[i].Equals(bTarget))
				{
					locates.Add(i);
				}
			}
			return locates.ToArray();
		}

		public bool isInclude(T[] bArray, T bTarget)
		{
			return locate(bArray, bTarget).Length > 0;
		}
	}
}

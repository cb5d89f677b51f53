/*
 * Syncs an XPO collection of persistent objects with a source list by Gid: objects whose Gid is
 * absent are deleted, missing Gids get new objects, and each source item is then mapped onto its
 * match. FullMapFrom runs these steps in that order. MapFrom throws when a Gid has no object, so
 * new objects must be added before mapping.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.Specs;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Helpers {
	public static class XPCollectionExtensions {
		/// <summary>
		/// delete all items whose gid is not specified
		/// </summary>
		/// <param name="gids">ids to keep</param>
		/// <param name="deletedObject">callback for deleted objects</param>
		public static void DeleteWhereGidNotIn<T>(this XPCollection<T> col, System.Collections.Generic.IEnumerable<Guid> gids,
			Action<T> deletedObject = null) where T : BaseDO, IIdentifiedByGid {
			// ToArray takes a snapshot before the loop, because removing items from col while
			// iterating it directly would break the enumeration.
			foreach (var o in col.Where(i => !gids.Contains(i.Gid)).ToArray()) {
				// The callback runs before Delete, while the object is still whole.
				deletedObject?.Invoke(o);

				o.Delete();
				col.Remove(o);
			}
		}

		/// <summary>
		/// delete all items whose gid is not found in list of objects
		/// </summary>
		/// <param name="deletedObject">callback for deleted objects</param>
		public static void DeleteWhereNotIn<T>(this XPCollection<T> col,
			System.Collections.Generic.IEnumerable<IIdentifiedByGid> objs, Action<T> deletedObject = null)
			where T : BaseDO, IIdentifiedByGid {
			col.DeleteWhereGidNotIn(objs.Select(o => o.Gid), deletedObject);
		}


		public static void AddNewItems<T>(this XPCollection<T> col,
			System.Collections.Generic.IEnumerable<IIdentifiedByGid> objs, Action<T> createdNew = null)
			where T : BaseDO, IIdentifiedByGid {
			foreach (var o in objs)
			{
				// Duplicate Gids in objs create one object, since the first one added is found on
				// later checks.
				if (!col.Any(c => c.Gid == o.Gid)) {
					// T needs a public constructor that takes the collection's Session, or
					// CreateInstance throws.
					var newItem = (T) Activator.CreateInstance(typeof(T), col.Session);
					newItem.Gid = o.Gid;
					col.Add(newItem);
					createdNew?.Invoke(newItem);
				}
			}
		}

		public static void MapFrom<TSource, TDest>(this XPCollection<TDest> dest,
			System.Collections.Generic.IEnumerable<TSource> src, Action<TSource, TDest> map)
			where TSource : IIdentifiedByGid where TDest : BaseDO, IIdentifiedByGid {
			foreach (var s in src) {
				var d = dest.FirstOrDefault(dr => dr.Gid == s.Gid);
				if (d == null) {
					// No object is created here; a missing Gid stops the mapping, and earlier
					// items stay mapped.
					throw new Exception($"Can not find object with gid = {s.Gid}");
				}
				map(s, d);
			}
		}
		public static void FullMapFrom<TSource, TDest>(this XPCollection<TDest> dest,
			System.Collections.Generic.IEnumerable<TSource> src, Action<TSource, TDest> map)
			where TSource : IIdentifiedByGid where TDest : BaseDO, IIdentifiedByGid {
			// A null source leaves dest untouched, whereas an empty source deletes every item.
			if (src == null) {
				return;
			}
			// No deletion callback is passed, so FullMapFrom callers are not told which objects
			// were removed.
			dest.DeleteWhereGidNotIn(src.Select(s => s.Gid));
			dest.AddNewItems(src.Cast<IIdentifiedByGid>());
			dest.MapFrom(src, map);
		}
	}
}

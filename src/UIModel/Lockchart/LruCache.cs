/*
 * Caches matrix fragments by offset key and evicts the least recently used one when the cache is
 * full. _history orders keys from oldest to newest, and each cached entry keeps its own list node
 * so it can be moved or removed directly. The authorizations of cached fragments are also indexed
 * by element identity and by parent identity. Once SubscribeToUpdates is called, authorization
 * events patch the cached DTOs in place, element events update every cached fragment, and element
 * count changes empty the whole cache.
 */
using Optional;
using Optional.Collections;
using OnlineSOs.Entities.Lockchart;
using OnlineSOs.Misc.Systems;
using System.Collections.Generic;
using System.Linq;

namespace UIModel.Lockchart
{
	public class LruCache<TOffsets, TFragment> : ILockchartCache<TOffsets, TFragment>
		where TFragment : LockchartMatrixFragmentDto
	{
		private readonly int _maxElements;
		/// <summary>
		/// Holds the same keys as _history; each entry's HistoryNode is that key's node in the
		/// list.
		/// </summary>
		private readonly IDictionary<TOffsets, ItemEntry> _items = new Dictionary<TOffsets, ItemEntry>();
		private readonly LinkedList<TOffsets> _history = new LinkedList<TOffsets>();
		private readonly IDictionary<LockchartAuthorizationElementIdentityDto, LockchartAuthorizationItemDto> _authorizations = new Dictionary<LockchartAuthorizationElementIdentityDto, LockchartAuthorizationItemDto>();
		/// <summary>
		/// Maps a parent identity to its cached child items; an emptied set is removed, so any set
		/// present here has at least one item.
		/// </summary>
		private readonly IDictionary<LockchartAuthorizationElementIdentityDto, ISet<LockchartAuthorizationItemDto>> _authorizationsByParent = new Dictionary<LockchartAuthorizationElementIdentityDto, ISet<LockchartAuthorizationItemDto>>();

		public LruCache(int maxElements)
		{
			_maxElements = maxElements;
		}

		public Option<TFragment> GetMatrixFragment(TOffsets key)
		{
			var entry = _items.GetValueOrNone(key);
			entry.MatchSome((e) =>
			{
				// A hit moves the key to the end of the history, making it the most recently used.
				_history.Remove(e.HistoryNode);
				_history.AddLast(e.HistoryNode);
			});
			return entry.Map((e) => e.Fragment);
		}

		public void PutMatrixFragment(TOffsets key, TFragment dto)
		{
			// A key already present is first removed, with its history node and authorization
			// lookups, by making it the oldest.
			_items.GetValueOrNone(key).MatchSome((e) =>
			{
				_history.Remove(e.HistoryNode);
				_history.AddFirst(e.HistoryNode);
				RemoveOldest();
			});
			// Evicts only when exactly full. If maxElements is zero or less, nothing is ever
			// evicted.
			if (_items.Count == _maxElements)
			{
				RemoveOldest();
			}
			// AddLast returns the new node, which is stored in the entry. With a limit of 2 and
			// puts A, B, then C, the count equals 2 when C arrives, so A, the first node, is
			// evicted first.
			_items[key] = new ItemEntry(dto, _history.AddLast(key));
			foreach (var authorizationDto in dto.Authorizations)
			{
				_authorizations[authorizationDto.ElementIdentity] = authorizationDto;
				authorizationDto.ElementIdentity.GetParentIdentity().MatchSome((p) =>
				{
					if (!_authorizationsByParent.TryGetValue(p, out var children))
					{
						children = new HashSet<LockchartAuthorizationItemDto>();
						_authorizationsByParent[p] = children;
					}
					children.Add(authorizationDto);
				});
			}
		}

		private void RemoveOldest()
		{
			// The first node is the least recently used key; RemoveFirst takes it out of the
			// history before its entry is deleted.
			var node = _history.First;
			_history.RemoveFirst();
			var removed = _items[node.Value];
			_items.Remove(node.Value);
			foreach (var authorization in removed.Fragment.Authorizations)
			{
				_authorizations.Remove(authorization.ElementIdentity);
				authorization.ElementIdentity.GetParentIdentity().MatchSome((p) =>
				{
					// Uses the indexer without a check because PutMatrixFragment created this
					// parent's set when the authorization was added.
					var children = _authorizationsByParent[p];
					children.Remove(authorization);
					if (!children.Any())
					{
						_authorizationsByParent.Remove(p);
					}
				});
			}
		}

		public void SubscribeToUpdates(ILockchartUpdatesSource source)
		{
			source.AuthorizationChanged += OnAuthorizationChanged;
			source.ElementCountChanged += OnElementCountChanged;
			source.ElementChanged += OnElementChanged;
		}

		private void OnElementChanged(object sender, LockchartHeaderItemDto item)
		{
			foreach (var entry in _items.Values)
			{
				entry.Fragment.Update(item);
			}
		}

		private void OnElementCountChanged(object sender, ElementCountChangedEventArgs args)
		{
			// A change in element count drops every cached fragment together with both
			// authorization lookups.
			_items.Clear();
			_history.Clear();
			_authorizations.Clear();
			_authorizationsByParent.Clear();
		}

		private void OnAuthorizationChanged(object sender, AuthorizationChangeEventArgs args)
		{
			// Writes the new type to side A or side B, depending on the side named in the event.
			void handle(LockchartAuthorizationItemDto a, IPendingAuthorizationChange change)
			{
				if (args.Side == AuthorizationSide.A)
				{
					a.SideA = change.NewAuthorizationType;
				}
				else
				{
					a.SideB = change.NewAuthorizationType;
				}
			}

			var id = args.ElementIdentity;
			_authorizations.GetValueOrNone(id).MatchSome((item) =>
			{
				handle(item, args.Change);
			});
			// When the changed identity is a parent, each cached child receives the change only if
			// the change reports that it applies to that child.
			_authorizationsByParent.GetValueOrNone(id).MatchSome((children) =>
			{
				foreach (var child in children)
				{
					GetApplicableChange(args, child).MatchSome((c) =>
					{
						handle(child, c);
					});
				}
			});
		}

		private Option<IPendingAuthorizationChange> GetApplicableChange(AuthorizationChangeEventArgs args, LockchartAuthorizationItemDto item)
		{
			AuthorizationType Get()
			{
				// A missing side B value counts as Blocked, the same rule ChangeableSide uses.
				return args.Side != AuthorizationSide.A
					? (item.SideB ?? AuthorizationType.Blocked)
					: item.SideA;
			}
			bool CylinderProgrammed()
			{
				return args.Side != AuthorizationSide.A
					? item.IsCylinderSideBProgrammed
					: item.IsCylinderSideAProgrammed;
			}

			// Takes the cylinder programming flag of the side named in the event.
			var info = new AuthorizationElementInfoDto(item.ElementIdentity, item.IsKeyProgrammed, CylinderProgrammed(), item.IsCylinderExported);
			var state = Get();
			return args.Change.GetApplicableChange(info, state, args.Side);
		}

		private struct ItemEntry
		{
			public ItemEntry(TFragment fragment, LinkedListNode<TOffsets> historyNode)
			{
				Fragment = fragment;
				HistoryNode = historyNode;
			}

			public TFragment Fragment { get; }
			public LinkedListNode<TOffsets> HistoryNode { get; } 
		}
	}
}

/*
 * Holds small helper classes that each keep a stored value, so an instance method can be passed as
 * an event handler or as a predicate over GoodVO entries, plus several enums of numeric result
 * codes. The debug-menu handlers hold a back-reference and, when the event fires, forward their
 * stored data to the outer zone through two Owner links. The filter classes test a key/value
 * pair's GoodVO by category and, in some methods, also by name. Their fields must be set before
 * the delegate is invoked.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using AldaRix.GameFramework.Logic;
using Server.Data;
using Server.Tools;

public partial class PlayZone : BasePlayZone, ISystemHelpPart
{
	private sealed partial class DebugMenuActions
	{
		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		private static void OnItemSelected(object s, DPSelectedItemEventArgs e1)
		{
			// Appends the selected entry's ID to the text that ToLangString gives for the number;
			// nothing else is done with the selection.
			MUDebug.Log(339100.ToLangString() + e1.ID);
		}

		/// <summary>
		/// ShowFuBenPass ignores its sender and event arguments and passes the stored pass data on
		/// through Owner.Owner.
		/// </summary>
		internal sealed class FuBenPassHandler
		{
			internal FuBenTongGuanData fuBenTongGuanData;

			internal DebugMenuActions Owner;

			[DebuggerNonUserCode]
			[DebuggerStepThrough]
			internal void ShowFuBenPass(object s, EventArgs e1)
			{
				Owner.Owner.ShowFuBenPassWindow(fuBenTongGuanData);
			}
		}

		/// <summary>
		/// currentTask is read only when the event fires, so it must hold the intended task id by
		/// then.
		/// </summary>
		internal sealed class TaskCompleteHandler
		{
			internal int currentTask;

			internal DebugMenuActions Owner;

			[DebuggerNonUserCode]
			[DebuggerStepThrough]
			internal void CompleteTask(object s, EventArgs e2)
			{
				Owner.Owner.SetTaskToComplete(currentTask);
			}
		}

		internal sealed class LuoLanResultContext
		{
			internal LuoLanChengZhanResultInfo item;

			internal DebugMenuActions Owner;

			[DebuggerNonUserCode]
			[DebuggerStepThrough]
			internal void InitLuoLanResult(object s2, EventArgs e2)
			{
				Owner.Owner.m_LuolanchengzhanResultPart.Init(item);
			}
		}

		internal sealed class LangHunAwardContext
		{
			internal LangHunLingYuAwardsData item;

			internal DebugMenuActions Owner;

			[DebuggerNonUserCode]
			[DebuggerStepThrough]
			internal void InitLangHunLingYuResult(object s2, EventArgs e2)
			{
				Owner.Owner.langhunlingyuResult.Init(item);
			}
		}
	}

	private sealed class NameCapture
	{
		internal string NamePart;
	}

	/// <summary>
	/// Only the pair's value is tested; the int key is ignored.
	/// </summary>
	private sealed class CategoryFilter
	{
		internal int Category;

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		internal bool MatchesCategory(KeyValuePair<int, GoodVO> s)
		{
			return s.Value.Categoriy == Category;
		}
	}

	/// <summary>
	/// NameCapture is held by reference, so changing its NamePart after this object is created
	/// changes what the name-matching methods accept.
	/// </summary>
	private sealed class CategoryNameFilter
	{
		internal int Category;

		internal NameCapture NameCapture;

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		internal bool MatchesCategory(KeyValuePair<int, GoodVO> s)
		{
			return s.Value.Categoriy == Category;
		}

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		internal bool MatchesCategoryOnly(KeyValuePair<int, GoodVO> s)
		{
			return s.Value.Categoriy == Category;
		}

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		internal bool MatchesCategoryAndName(KeyValuePair<int, GoodVO> s)
		{
			// Both conditions must hold. ResName.Contains is ordinal and case-sensitive, and
			// throws if NamePart is null. Because of &&, that null check is only reached for
			// entries whose category already matches.
			return s.Value.Categoriy == Category && s.Value.ResName.Contains(NameCapture.NamePart);
		}

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		internal bool MatchesCategoryAndNameAlt(KeyValuePair<int, GoodVO> s)
		{
			return s.Value.Categoriy == Category && s.Value.ResName.Contains(NameCapture.NamePart);
		}
	}

	/// <summary>
	/// Members carry explicit numbers, some negative, so their values stay the same if members are
	/// reordered; add new codes with new numbers rather than renumbering.
	/// </summary>
	public enum MarryFubenResult
	{
		Error = -1,
		Success = 0,
		ResultRoomInfo = 1,
		NotMarriaged = 2,
		InFuben = 3,
		SelfOrOtherLimit = 4,
		IsReaday = 5,
		NotOpen = 6
	}

	public enum MarryNotifyType
	{
		NotifyInit = 0,
		NotifyRejectInit = 1,
		NotifyRejectDivorce = 2
	}

	public enum MarryOtherResult
	{
		Error = -1,
		Success = 0,
		NotMarriaged = 1,
		NotFindItem = 2,
		ItemNotRose = 3,
		NeedGam = 4,
		NeedRose = 5,
		MessageLimit = 6,
		NotRing = 7,
		CirEffect = 8,
		NotNexRise = 9,
		MaxLevel = 10,
		NotOpen = 11
	}

	public enum MarryPartyResult
	{
		Success = 0,
		PartyNotFound = 1,
		InvalidParam = 2,
		NotEnoughMoney = 3,
		NotMarry = 4,
		AlreadyRequest = 5,
		AlreadyStart = 6,
		NotOriginator = 7,
		NotStart = 8,
		ZeroPartyJoinCount = 9,
		ZeroPlayerJoinCount = 10,
		NotOpen = 11
	}

	public enum MarryResult
	{
		Success = 0,
		SelfMarried = 1,
		SelfLevelNotEnough = 2,
		SelfBusy = 3,
		TargetMarried = 4,
		TargetBusy = 5,
		TargetLevelNotEnough = 6,
		TargetOffline = 7,
		InvalidSex = 8,
		ApplyCD = 9,
		ApplyTimeout = 10,
		MoneyNotEnough = 11,
		NotMarried = 12,
		AutoReject = 13,
		NotOpend = 14,
		TargetNotOpend = 15,
		DeniedByCoupleAreanTime = 16
	}

	public enum YueKaError
	{
		YK_Success = 0,
		YK_CannotAward_HasNotYueKa = 1,
		YK_CannotAward_DayHasPassed = 2,
		YK_CannotAward_AlreadyAward = 3,
		YK_CannotAward_TimeNotReach = 4,
		YK_CannotAward_BagNotEnough = 5,
		YK_CannotAward_ParamInvalid = 6,
		YK_CannotAward_ConfigError = 7,
		YK_CannotAward_DBError = 8
	}
}

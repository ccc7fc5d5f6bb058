/*
 * Handles one frame of input for a SubForm, with one branch per screen kind chosen by type_: the
 * second game-room menu, guest, item, machine and corner lists, difficulty settings, character and
 * clerk info, tenant info, the shop, new-game setup, and reward or animation screens. Most
 * branches read key repeat, pulse and state flags from canvas_ and soft-label presses from apdat_.
 * They move select_, page_ or scrollValue_ with modular wrap-around. On confirm they change shared
 * data in udat_ or apdat_, fire an event through ExecEvent, push a child SubForm, or pop
 * themselves. Several kinds hand the whole frame to shared Update_*Common helpers, and dialogs and
 * child forms report back through dialog_ and subForm_, which this method reads on a later call.
 */
namespace form
{
    using System;
    using System.Runtime.CompilerServices;
    using form;
    using game;
    using java.util;
    using bririlin.common.cfg;
    using bririlin.unity.util;
    using main;
    using surface;
    using data;

public partial class SubForm : MyFormBase
{
	/// <summary>
	/// Runs once per update for this form. It returns false on early exits after an event or a
	/// refused action, passes through the value of Push or Pop where that is returned, and
	/// otherwise reaches the final true.
	/// </summary>
	public bool Update3()
	{
		if (this.type_ == SubForm.TYPE_GAMEROOM2_TOP)
		{
			// value1_ and value2_ act as countdowns that drop by one per frame until they reach
			// zero; the cap-cycling code below sets them to 3, so each runs for three frames after
			// a change.
			if (this.value1_ > 0)
			{
				this.value1_--;
			}
			if (this.value2_ > 0)
			{
				this.value2_--;
			}
			// The menu has four rows, and select_ wraps in both directions over 0..3.
			int menuCount = 4;
			if (this.canvas_.CheckKeyRepeat(131072))
			{
				// menuCount is added before the modulo because C# % keeps the sign of the
				// dividend; from row 0 this gives (0 - 1 + 4) % 4 = 3 instead of -1.
				this.select_ = (this.select_ - 1 + menuCount) % menuCount;
			}
			if (this.canvas_.CheckKeyRepeat(524288))
			{
				this.select_ = (this.select_ + 1) % menuCount;
			}
			// When the row changes, frame_ restarts from the first value of HUMAN_ANIME[3].
			if (this.oldSelect_ != this.select_)
			{
				this.frame_ = game.Human.HUMAN_ANIME[3][0];
			}
			// This branch cycles activityCapData_[0] through 0..2; stepping back from 0 gives (0 -
			// 1 + 3) % 3 = 2. Key 1048576 also steps it forward here, and the same key is the
			// confirm key tested further down.
			if (this.select_ == -1)
			{
				int capCount = 3;
				if (this.canvas_.CheckKeyRepeat(65536))
				{
					this.udat_.activityCapData_[0] = (this.udat_.activityCapData_[0] - 1 + capCount) % capCount;
					this.value1_ = 3;
				}
				if (this.canvas_.CheckKeyRepeat(262144) || this.canvas_.CheckKeyRepeat(1048576))
				{
					this.udat_.activityCapData_[0] = (this.udat_.activityCapData_[0] + 1 + capCount) % capCount;
					this.value2_ = 3;
				}
			}
			else if (this.select_ == 2)
			{
				if (this.canvas_.CheckKeyRepeat(65536) || this.canvas_.CheckKeyRepeat(262144))
				{
					this.select_ = 3;
				}
			}
			else if (this.select_ == 3 && (this.canvas_.CheckKeyRepeat(65536) || this.canvas_.CheckKeyRepeat(262144)))
			{
				this.select_ = 2;
			}
			// oldSelect_ is recorded after the horizontal swap, so next frame's comparison at the
			// animation reset sees this frame's final row.
			this.oldSelect_ = this.select_;
			// Confirm is a pulse of key 1048576, or, when Config.DEBUG_CMD is set, key 64 held
			// down; the same test recurs in most branches below.
			if (this.canvas_.CheckKeyPulse(1048576) || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
			{
				SubForm nextForm = null;
				if (this.select_ == 0)
				{
					// Event 29 fires only the first time row 0 is confirmed, because
					// CheckAlreadyEvent guards it.
					if (!this.apdat_.CheckAlreadyEvent(29))
					{
						this.apdat_.ExecEvent(29, null, null);
					}
					nextForm = new SubForm(SubForm.TYPE_GAMEROOM2_SELE_GAME);
				}
				else if (this.select_ == 1)
				{
					nextForm = new SubForm(SubForm.TYPE_GAMEROOM2_SELE_GUEST);
				}
				else if (this.select_ == 2 || this.select_ == 3)
				{
					// Row 2 starts a run and row 3 closes the menu with result_ 1.
					if (this.select_ == 2)
					{
						// The checks run in order and each stops the frame with its own event: an
						// empty cap list gives event 93, a single member gives event 120, and no
						// chosen game (grData_[0] == -1) gives event 122. A run therefore needs at
						// least two members and a chosen game.
						if (this.udat_.activityCapList_.Size() == 0)
						{
							this.apdat_.ExecEvent(93, null, null);
							return false;
						}
						if (this.udat_.activityCapList_.Size() == 1)
						{
							this.apdat_.ExecEvent(120, null, null);
							return false;
						}
						if (this.udat_.grData_[0] == -1)
						{
							this.apdat_.ExecEvent(122, null, null);
							return false;
						}
						GameData roomGameData = this.udat_.GetGameRoomGameData();
						BaseGameData roomBaseGameData = roomGameData.GetBaseGameData();
						Vector capList = this.udat_.activityCapList_;
						// totalCost sums GetGRCost over every guest in the cap list; two guests
						// costing 3 and 5 need 8 hearts.
						int totalCost = 0;
						for (int i = 0; i < capList.Size(); i++)
						{
							GuestData capGuest = (GuestData)capList.ElementAt(i);
							totalCost += capGuest.GetGRCost();
						}
						// ChPayHeart only checks the balance. SubHeart is called only after that
						// check passes, so a shortfall fires event 8 and changes nothing.
						if (!this.udat_.ChPayHeart(totalCost))
						{
							this.apdat_.ExecEvent(8, null, null);
							return false;
						}
						this.udat_.SubHeart(totalCost);
						// After paying, the finish screen is pushed, grNum_ counts one more run,
						// and result_ is set to 0.
						SubForm finishForm = new SubForm(SubForm.TYPE_GAMEROOM2_FINISH);
						this.Push(finishForm);
						this.udat_.grNum_++;
						this.result_ = 0;
					}
					else
					{
						this.result_ = 1;
						this.Pop();
					}
				}
				// nextForm is set only for rows 0 and 1; rows 2 and 3 push or pop on their own
				// above.
				if (nextForm != null)
				{
					this.Push(nextForm);
				}
			}
			else if (this.apdat_.IsPushSoftLabel(3))
			{
				this.Pop();
			}
			else if (this.apdat_.IsPushSoftLabel(54))
			{
				this.Proc_activityCapListSuffle();
			}
		}
		else if (this.type_ == SubForm.TYPE_GAMEROOM2_SELE_GAME)
		{
			// The game, guest, finish and bonus screens of this group have their whole frame
			// handled by the shared helpers.
			this.Update_gameSelectCommon(this.type_);
		}
		else if (this.type_ == SubForm.TYPE_GAMEROOM2_SELE_GUEST || this.type_ == SubForm.TYPE_GAMEROOM2_SELE_GUESTADD)
		{
			this.Update_guestSelectCommon(this.type_);
		}
		else if (this.type_ == SubForm.TYPE_GAMEROOM2_FINISH)
		{
			this.Update_eventCommon(this.type_);
		}
		else if (this.type_ == SubForm.TYPE_GAMEROOM2_FINISH_BONUS)
		{
			this.Update_guestSelectCommon(this.type_);
		}
		else if (this.type_ == 24)
		{
			// In type 24, ary1 holds GuestData. The list must not be empty, because its size is
			// the modulus for the wrap.
			int guestCount = this.ary1.Size();
			if (this.canvas_.CheckKeyRepeat(131072))
			{
				this.select_ = (this.select_ - 1 + guestCount) % guestCount;
			}
			if (this.canvas_.CheckKeyRepeat(524288))
			{
				this.select_ = (this.select_ + 1) % guestCount;
			}
			// scrollValue_ keeps select_ inside a five-row window. With scrollValue_ 0 and select_
			// moved to 5, the window becomes 1..5. Wrapping from 0 to the last of ten entries
			// moves it to 5..9.
			int visibleRows = 5;
			if (this.scrollValue_ > this.select_)
			{
				this.scrollValue_ = this.select_;
			}
			if (this.scrollValue_ + visibleRows <= this.select_)
			{
				this.scrollValue_ = this.select_ - visibleRows + 1;
			}
			// page_ cycles over as many pages as ary2 holds, using the same wrap.
			int pageCount = this.ary2.Size();
			if (this.canvas_.CheckKeyRepeat(65536))
			{
				this.page_ = (this.page_ - 1 + pageCount) % pageCount;
			}
			if (this.canvas_.CheckKeyRepeat(262144))
			{
				this.page_ = (this.page_ + 1) % pageCount;
			}
			if (this.canvas_.CheckKeyPulse(1048576) || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
			{
				// Confirm clears the new_ mark on every guest in ary1.
				GuestData selectedGuest = (GuestData)this.ary1.ElementAt(this.select_);
				for (int j = 0; j < this.ary1.Size(); j++)
				{
					GuestData listGuest = (GuestData)this.ary1.ElementAt(j);
					listGuest.new_ = false;
				}
			}
			else if (this.apdat_.IsPushSoftLabel(3))
			{
				this.Pop();
			}
		}
		else if (this.type_ == 25)
		{
			// Type 25 has exactly two pages; either confirm or soft label 3 closes it and returns
			// the result of Pop.
			if (this.canvas_.CheckKeyRepeat(65536))
			{
				this.page_ = (this.page_ - 1 + 2) % 2;
			}
			if (this.canvas_.CheckKeyRepeat(262144))
			{
				this.page_ = (this.page_ + 1) % 2;
			}
			if (this.canvas_.CheckKeyPulse(1048576))
			{
				return this.Pop();
			}
			if (this.apdat_.IsPushSoftLabel(3))
			{
				return this.Pop();
			}
		}
		else if (this.type_ == 26)
		{
			// The left soft label follows the item at select_: label 55 when that item's
			// auto-stock can be toggled, otherwise label 0. It is read before this frame's move,
			// so it follows a new selection one frame later.
			ItemData currentItem = (ItemData)this.ary1.ElementAt(this.select_);
			string leftLabel;
			if (currentItem.IsAutoStockChangeAble())
			{
				leftLabel = AppData.softLabels_[55];
			}
			else
			{
				leftLabel = AppData.softLabels_[0];
			}
			// The label is reset only when its text differs, which avoids calling SetSoftLabel
			// every frame.
			if (!base.GetLeftSoftLabel().Equals(leftLabel))
			{
				base.SetSoftLabel(leftLabel, base.GetRightSoftLabel(), null, null);
			}
			int itemCount = this.ary1.Size();
			if (this.canvas_.CheckKeyRepeat(131072))
			{
				this.select_ = (this.select_ - 1 + itemCount) % itemCount;
			}
			if (this.canvas_.CheckKeyRepeat(524288))
			{
				this.select_ = (this.select_ + 1) % itemCount;
			}
			int visibleRows = 5;
			if (this.scrollValue_ > this.select_)
			{
				this.scrollValue_ = this.select_;
			}
			if (this.scrollValue_ + visibleRows <= this.select_)
			{
				this.scrollValue_ = this.select_ - visibleRows + 1;
			}
			// Leaving calls RefreshNewItem before the form is popped.
			if (this.apdat_.IsPushSoftLabel(3))
			{
				this.udat_.RefreshNewItem();
				this.Pop();
			}
			else if (this.apdat_.IsPushSoftLabel(55))
			{
				ItemData toggleItem = (ItemData)this.ary1.ElementAt(this.select_);
				if (toggleItem.IsAutoStockChangeAble())
				{
					toggleItem.isAutoStock_ = !toggleItem.isAutoStock_;
				}
			}
		}
		else if (this.type_ == 27)
		{
			// In type 27, arys holds one list of GameMachine per page. Vertical moves are skipped
			// when the current page is empty, which avoids a modulus of zero.
			int machineCount = this.arys[this.page_].Size();
			if (machineCount > 0)
			{
				if (this.canvas_.CheckKeyRepeat(131072))
				{
					this.select_ = (this.select_ - 1 + machineCount) % machineCount;
				}
				if (this.canvas_.CheckKeyRepeat(524288))
				{
					this.select_ = (this.select_ + 1 + machineCount) % machineCount;
				}
			}
			// page_ wraps over arys.Length pages.
			int pageCount = this.arys.Length;
			int oldPage = this.page_;
			if (this.canvas_.CheckKeyRepeat(65536))
			{
				this.page_ = (this.page_ - 1 + pageCount) % pageCount;
			}
			if (this.canvas_.CheckKeyRepeat(262144))
			{
				this.page_ = (this.page_ + 1 + pageCount) % pageCount;
			}
			// A page change resets select_ and scrollValue_ to 0, so the index cannot point past
			// the end of a shorter page.
			if (oldPage != this.page_)
			{
				this.select_ = 0;
				this.scrollValue_ = 0;
			}
			int visibleRows = 5;
			if (this.scrollValue_ > this.select_)
			{
				this.scrollValue_ = this.select_;
			}
			if (this.scrollValue_ + visibleRows <= this.select_)
			{
				this.scrollValue_ = this.select_ - visibleRows + 1;
			}
			if (this.canvas_.CheckKeyPulse(1048576) || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
			{
				// The bounds check stops confirm on an empty page from pushing a detail form.
				if(this.select_ < this.arys[this.page_].Size())
				{
					// Confirm opens a type 28 form that carries the selected machine in
					// gameMachine_.
					SubForm machineForm = new SubForm(28);
					machineForm.gameMachine_ = (GameMachine)this.arys[this.page_].ElementAt(this.select_);
					this.Push(machineForm);
				}
			}
			else if (this.apdat_.IsPushSoftLabel(3))
			{
				return this.Pop();
			}
			else if (this.apdat_.IsPushSoftLabel(58))
			{
				// Soft label 58 hands control to the main game form. It sets frmGame_ to state 4,
				// points the camera's subGameMachine_ at the selected machine, and sets the camera
				// to state 0. Nothing happens on an empty page.
				if (this.arys[this.page_].Size() > 0)
				{
					this.formMan_.ChangeCurrentForm(this.apdat_.frmGame_, false);
					GameMachine gameMachine = (GameMachine)this.arys[this.page_].ElementAt(this.select_);
					this.apdat_.frmGame_.ChangeState(4);
					this.apdat_.camera.subGameMachine_ = gameMachine;
					this.apdat_.camera.ChangeState(0);
				}
			}
			else if (this.apdat_.IsPushSoftLabel(50))
			{
				// Soft label 50 pushes a type 28 form without a machine set.
				SubForm machineListForm = new SubForm(28);
				this.Push(machineListForm);
			}
		}
		else if (this.type_ == 28)
		{
			// In type 28, ary1 holds machines. When the selection moves, value1_ is loaded from
			// that machine's gameDifficult_, so the horizontal keys then edit the difficulty of
			// the machine now selected.
			int machineCount = this.ary1.Size();
			if (machineCount > 0)
			{
				if (this.canvas_.CheckKeyRepeat(131072))
				{
					this.select_ = (this.select_ - 1 + machineCount) % machineCount;
				}
				if (this.canvas_.CheckKeyRepeat(524288))
				{
					this.select_ = (this.select_ + 1 + machineCount) % machineCount;
				}
				if (this.oldSelect_ != this.select_)
				{
					GameMachine selectedMachine = (GameMachine)this.ary1.ElementAt(this.select_);
					this.value1_ = selectedMachine.gameDifficult_;
				}
			}
			// Difficulty wraps over 0..4. Any change is written back to the selected machine at
			// once, and its UpdateParam is called.
			int difficultyCount = 5;
			int oldDifficulty = this.value1_;
			if (this.canvas_.CheckKeyRepeat(65536))
			{
				this.value1_ = (this.value1_ - 1 + difficultyCount) % difficultyCount;
			}
			if (this.canvas_.CheckKeyRepeat(262144))
			{
				this.value1_ = (this.value1_ + 1) % difficultyCount;
			}
			if (oldDifficulty != this.value1_)
			{
				GameMachine changedMachine = (GameMachine)this.ary1.ElementAt(this.select_);
				changedMachine.gameDifficult_ = this.value1_;
				changedMachine.UpdateParam();
			}
			int visibleRows = 5;
			if (this.scrollValue_ > this.select_)
			{
				this.scrollValue_ = this.select_;
			}
			if (this.scrollValue_ + visibleRows <= this.select_)
			{
				this.scrollValue_ = this.select_ - visibleRows + 1;
			}
			// oldSelect_ is updated after the difficulty handling, so a row change loads the
			// machine's difficulty on the frame it happens.
			this.oldSelect_ = this.select_;
			if (this.canvas_.CheckKeyPulse(1048576) || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
			{
			}
			else if (this.apdat_.IsPushSoftLabel(3))
			{
				return this.Pop();
			}
			else if (this.apdat_.IsPushSoftLabel(51))
			{
				SubForm allDifficultyForm = new SubForm(29);
				this.Push(allDifficultyForm);
			}
		}
		else if (this.type_ == 29)
		{
			// Type 29 has two rows; only row 0 edits workI_[WORKI_SETTING_VALUE], which wraps over
			// 0..4.
			int rowCount = 2;
			if (this.canvas_.CheckKeyRepeat(131072))
			{
				this.select_ = (this.select_ - 1 + rowCount) % rowCount;
			}
			if (this.canvas_.CheckKeyRepeat(524288))
			{
				this.select_ = (this.select_ + 1 + rowCount) % rowCount;
			}
			if (this.select_ == 0)
			{
				int difficultyCount = 5;
				int oldValue = this.workI_[WORKI_SETTING_VALUE];
				if (this.canvas_.CheckKeyRepeat(65536))
				{
					this.workI_[WORKI_SETTING_VALUE] = (this.workI_[WORKI_SETTING_VALUE] - 1 + difficultyCount) % difficultyCount;
				}
				if (this.canvas_.CheckKeyRepeat(262144))
				{
					this.workI_[WORKI_SETTING_VALUE] = (this.workI_[WORKI_SETTING_VALUE] + 1) % difficultyCount;
				}
				if (oldValue != this.workI_[WORKI_SETTING_VALUE])
				{
					// isLeft tests key 65536 again to choose which arrow gets the effect. Effect 7
					// takes that arrow's coordinates from workI_, then a fixed pair of values per
					// side, then 0.
					bool isLeft = this.canvas_.CheckKeyRepeat(65536);
					TouchEffect touchEffect = GameView.GetInstance().AddEffect(7, 0, 0, -1, null);
					touchEffect.arg_ = new int[]
					{
					this.workI_[isLeft ? WORKI_SETTING_ARROW1_X : WORKI_SETTING_ARROW2_X],
					this.workI_[isLeft ? WORKI_SETTING_ARROW1_Y : WORKI_SETTING_ARROW2_Y],
					(isLeft ? 359 : 360),
					(isLeft ? 88 : 89),
					0
					};
				}
			}
			// Confirm or soft label 1 does nothing on row 0; on the other row it applies the value
			// to every machine and closes.
			if (this.canvas_.CheckKeyPulse(1048576) || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)) || this.apdat_.IsPushSoftLabel(1))
			{
				if (this.select_ == 0)
				{
				}
				else
				{
					// Event 124 receives the chosen difficulty's text from INFO_DIFFICULTSTR3[0].
					this.apdat_.ExecEvent(124, 
					BaseGameData.INFO_DIFFICULTSTR3[0][this.workI_[WORKI_SETTING_VALUE]], null);
					for (int l = 0; l < this.udat_.gameMachineList_.Size(); l++)
					{
						GameMachine listMachine = (GameMachine)this.udat_.gameMachineList_.ElementAt(l);
						GameData machineGameData = listMachine.GetGameData();
						BaseGameData machineBaseGameData = listMachine.GetBaseGameData();
						// Machines whose base game has a nonzero playHow_ get the mirrored value 4
						// - v. A setting of 1 gives 3 on those machines and 1 on the rest, and
						// each machine's UpdateParam is called.
						listMachine.gameDifficult_ = ((machineBaseGameData.playHow_ != 0) ? (4 - this.workI_[WORKI_SETTING_VALUE]) : this.workI_[WORKI_SETTING_VALUE]);
						listMachine.UpdateParam();
					}
					return this.Pop();
				}
			}
			else if (this.apdat_.IsPushSoftLabel(3))
			{
				return this.Pop();
			}
		}
		else if (this.type_ == 30)
		{
			// In type 30, ary1 holds SpCornerData; the list must not be empty because its size is
			// the modulus.
			int cornerCount = this.ary1.Size();
			if (this.canvas_.CheckKeyRepeat(131072))
			{
				this.select_ = (this.select_ - 1 + cornerCount) % cornerCount;
			}
			if (this.canvas_.CheckKeyRepeat(524288))
			{
				this.select_ = (this.select_ + 1) % cornerCount;
			}
			int visibleRows = 5;
			if (this.scrollValue_ > this.select_)
			{
				this.scrollValue_ = this.select_;
			}
			if (this.scrollValue_ + visibleRows <= this.select_)
			{
				this.scrollValue_ = this.select_ - visibleRows + 1;
			}
			if (this.canvas_.CheckKeyPulse(1048576) || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
			{
				// Confirm pushes a type 31 form with the selected corner in spCornerData_.
				SpCornerData spCornerData = (SpCornerData)this.ary1.ElementAt(this.select_);
				SubForm cornerForm = new SubForm(31);
				cornerForm.spCornerData_ = spCornerData;
				this.Push(cornerForm);
			}
			else if (this.apdat_.IsPushSoftLabel(3))
			{
				// Leaving refreshes the corner new flags, pops, and returns false.
				this.udat_.RefreshNew_spCornerData();
				this.Pop();
				return false;
			}
		}
		else if (this.type_ == 31 || this.type_ == 32 || this.type_ == 33)
		{
			// Type 33 plays jingle 14 only on the update where frame_ equals 1.
			if (this.type_ == 33 && this.frame_ == 1)
			{
				this.apdat_.PlayJingle(14);
			}
			// Types 31 to 33 page horizontally over the entries in ary1.
			int pageCount = this.ary1.Size();
			if (this.canvas_.CheckKeyRepeat(65536))
			{
				this.page_ = (this.page_ - 1 + pageCount) % pageCount;
			}
			if (this.canvas_.CheckKeyRepeat(262144))
			{
				this.page_ = (this.page_ + 1) % pageCount;
			}
			if (this.canvas_.CheckKeyPulse(1048576) || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
			{
				// Only type 31 refreshes the corner new flags, and it does so on both confirm and
				// back.
				if (this.type_ == 31)
				{
					this.udat_.RefreshNew_spCornerData();
				}
				this.Pop();
			}
			else if (this.apdat_.IsPushSoftLabel(3))
			{
				if (this.type_ == 31)
				{
					this.udat_.RefreshNew_spCornerData();
				}
				this.Pop();
			}
		}
		else if (this.type_ == 77)
		{
			// Type 77 plays jingle 8 when frame_ is 1.
			if (this.frame_ == 1)
			{
				this.apdat_.PlayJingle(8);
			}
			if (this.canvas_.CheckKeyPulse(1048576) || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
			{
				// Confirm is ignored until frame_ reaches the last value of MANYHUMAN_ANIME. After
				// that, the first guest in ary1 is set to state 1 and the form closes.
				if (this.frame_ >= MANYHUMAN_ANIME[MANYHUMAN_ANIME.Length - 1])
				{
					GuestData newGuest = (GuestData)this.ary1.ElementAt(0);
					newGuest.ChangeState(1);
					this.Pop();
				}
			}
		}
		else if (this.type_ == SubForm.TYPE_GETGUEST_CAP_FINISH || this.type_ == SubForm.TYPE_GETGUEST_POPULAR_BUILD)
		{
			// Holding key 1048576 runs two animation steps per update instead of one.
			int stepCount = 1;
			if (this.canvas_.CheckKeyState(1048576))
			{
				stepCount = 2;
			}
			for (int m = 0; m < stepCount; m++)
			{
				// The jingle plays when animeData_[0] is 0 and animeData_[1] is 1.
				if (this.animeData_[0] == 0 && this.animeData_[1] == 1)
				{
					this.apdat_.PlayJingle(8);
				}
				// Once Update_anime returns true and confirm pulses, every guest in ary1 is set to
				// state 1 and the form is popped.
				if (this.Update_anime(this.type_) && (this.canvas_.CheckKeyPulse(1048576) || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64))))
				{
					for (int n = 0; n < this.ary1.Size(); n++)
					{
						GuestData gotGuest = (GuestData)this.ary1.ElementAt(n);
						gotGuest.ChangeState(1);
					}
					this.Pop();
				}
			}
		}
		else if (this.type_ == 80)
		{
			// Type 80 pages vertically over four pages, 0..3.
			int pageCount = 4;
			if (this.canvas_.CheckKeyRepeat(131072))
			{
				this.page_ = (this.page_ - 1 + pageCount) % pageCount;
			}
			if (this.canvas_.CheckKeyRepeat(524288))
			{
				this.page_ = (this.page_ + 1 + pageCount) % pageCount;
			}
			// Leaving page 3 for any other page calls DrawAllForms.
			if (this.old_page_ != this.page_ && this.old_page_ == 3)
			{
				this.formMan_.DrawAllForms();
			}
			this.old_page_ = this.page_;
			if (this.canvas_.CheckKeyPulse(1048576) || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
			{
				// Only pages -1..3 reach these branches; any other value falls through to the Pop
				// at the end.
				if (this.page_ == -1 || this.page_ == 0 || this.page_ == 1 || this.page_ == 2 || this.page_ == 3)
				{
					if (this.page_ == -1 || this.page_ == 0)
					{
						// In confirmation mode (isConfirm_), confirm just closes the window.
						if (this.isConfirm_)
						{
							return this.Pop();
						}
						// Following the character is allowed only when it is in town and the flag
						// bit 8 is set on its map cell. Otherwise event 20 shows the guest's name
						// and the frame ends.
						Human charaInTown = this.udat_.GetCharaInTownFromCharaInfoWindow(this.guestData_);
						bool canChase = false;
						if (charaInTown != null)
						{
							Mapchip mapchip = Map.GetMapchip(charaInTown.address_[0], charaInTown.address_[1]);
							if (mapchip != null && BitUtil.Check(mapchip.GetMapchipData().flag_, 8))
							{
								canChase = true;
							}
						}
						if (!canChase)
						{
							this.apdat_.ExecEvent(20, this.guestData_.name_, null);
							return false;
						}
						// Following the character sets the camera's subPlayer_, puts frmGame_ in
						// state 3 and the camera in state 1, then makes the game form current.
						this.apdat_.camera.subPlayer_ = charaInTown;
						this.apdat_.frmGame_.ChangeState(3);
						this.apdat_.camera.ChangeState(1);
						this.formMan_.ChangeCurrentForm(this.apdat_.frmGame_, false);
						return false;
					}
					// Pages 1 to 3 push the item, favourite-game and good-friend lists, each given
					// the same guestData_.
					if (this.page_ == 1)
					{
						SubForm itemForm = new SubForm(SubForm.TYPE_CHARA_INFO_ITEMSELECT_UFO);
						itemForm.guestData_ = this.guestData_;
						return this.Push(itemForm);
					}
					if (this.page_ == 2)
					{
						SubForm favorGameForm = new SubForm(SubForm.TYPE_CHARA_INFO_FAVORGAME_LIST);
						favorGameForm.guestData_ = this.guestData_;
						return this.Push(favorGameForm);
					}
					if (this.page_ == 3)
					{
						SubForm goodFriendForm = new SubForm(SubForm.TYPE_CHARA_INFO_GOODFRIEND_LIST);
						goodFriendForm.guestData_ = this.guestData_;
						return this.Push(goodFriendForm);
					}
				}
				return this.Pop();
			}
			if (this.apdat_.IsPushSoftLabel(3))
			{
				return this.Pop();
			}
		}
		else if (this.type_ == SubForm.TYPE_CHARA_INFO_ITEMSELECT || this.type_ == SubForm.TYPE_CHARA_INFO_ITEMSELECT_UFO)
		{
			this.Update_itemSelectCommon(this.type_);
		}
		else if (this.type_ == SubForm.TYPE_CHARA_INFO_FAVORGAME_LIST)
		{
			this.Update_baseGameSelectCommon(this.type_);
		}
		else if (this.type_ == SubForm.TYPE_CHARA_INFO_GOODFRIEND_LIST)
		{
			this.Update_guestSelectCommon(this.type_);
		}
		else if (this.type_ == SubForm.TYPE_CLERK_MANAGE)
		{
			this.Update_guestSelectCommon(this.type_);
		}
		else if (this.type_ == SubForm.TYPE_CLERK_INFO2 || this.type_ == SubForm.TYPE_CLERK_INFO_RECRUIT)
		{
			// A dialog_ left from an earlier frame is handled first. result_ 0 acts on it, and any
			// other result just clears it.
			if (this.dialog_ != null)
			{
				int dialogId = this.dialog_.dialogId_;
				if (this.dialog_.result_ == 0)
				{
					// Accepting the dismissal dialog fires an event whose id is 84 plus
					// GameUtil.Random(4), tagged with the guest's id and chara type 1.
					if (this.type_ == SubForm.TYPE_CLERK_INFO2)
					{
						GuestData firedGuest = this.guestData_;
						int eventId = 84 + GameUtil.Random(4);
						SubForm eventForm = this.apdat_.ExecEvent(eventId, null, null);
						eventForm.humanCharaIndex_ = firedGuest.id_;
						eventForm.humanCharaType_ = 1;
						Human firedClerk = null;
						// The clerk in clerkList_ whose chara id matches the guest is deleted; if
						// none matches, no clerk is removed.
						for (int j = 0; j < this.udat_.clerkList_.Size(); j++)
						{
							Human clerk = (Human)this.udat_.clerkList_.ElementAt(j);
							GuestData charaData = clerk.GetCharaData();
							if (firedGuest.id_ == charaData.id_)
							{
								firedClerk = clerk;
								break;
							}
						}
						if (firedClerk != null)
						{
							firedClerk.DeleteChara();
						}
						// A TYPE_CHANGE_MAINFORM form is pushed through apdat_, and that form
						// switches to the game form when it updates.
						this.apdat_.Push(new SubForm(SubForm.TYPE_CHANGE_MAINFORM));
						return false;
					}
					if (this.type_ == SubForm.TYPE_CLERK_INFO_RECRUIT)
					{
						// dialogId_ 0 is the hire prompt. It makes the candidate at page_ a clerk,
						// pushes a GET_OBJ form of type 2 for that id, fires an event at 88 plus
						// GameUtil.Random(4), and adds popup 15 with the name.
						if (dialogId == 0)
						{
							GuestData hiredGuest = (GuestData)this.ary1.ElementAt(this.page_);
							this.udat_.AppearClerk(hiredGuest, false);
							SubForm getObjForm = new SubForm(SubForm.TYPE_GET_OBJ);
							getObjForm.getObjType_ = 2;
							getObjForm.getObjValue_ = hiredGuest.id_;
							this.Push(getObjForm);
							int eventId = 88 + GameUtil.Random(4);
							SubForm eventForm = this.apdat_.ExecEvent(eventId, null, null);
							eventForm.humanCharaType_ = 1;
							eventForm.humanCharaIndex_ = hiredGuest.id_;
							this.apdat_.AddPopupMessage(15, hiredGuest.name_);
						}
						else if (dialogId == 1)
						{
							return this.Pop();
						}
					}
					// dialog_ is cleared before popping so the same dialog is not read again.
					this.dialog_ = null;
					return this.Pop();
				}
				else
				{
					this.dialog_ = null;
				}
			}
			// TYPE_CLERK_INFO2 uses scrollValue_ as a selector between two rows, 0 and 1, not as a
			// scroll offset.
			if (this.type_ == SubForm.TYPE_CLERK_INFO2)
			{
				int rowCount = 2;
				if (this.canvas_.CheckKeyRepeat(131072))
				{
					this.scrollValue_ = (this.scrollValue_ - 1 + rowCount) % rowCount;
				}
				if (this.canvas_.CheckKeyRepeat(524288))
				{
					this.scrollValue_ = (this.scrollValue_ + 1 + rowCount) % rowCount;
				}
				// old_page_ holds the previous row (set below), and moving away from row 1 calls
				// DrawAllForms.
				if (this.old_page_ != this.scrollValue_ && this.old_page_ == 1)
				{
					this.formMan_.DrawAllForms();
				}
				if (this.scrollValue_ == 0)
				{
					int uniformCount = this.ary1.Size();
					int oldUniform = this.value1_;
					if (this.canvas_.CheckKeyRepeat(65536))
					{
						this.value1_ = (this.value1_ - 1 + uniformCount) % uniformCount;
					}
					if (this.canvas_.CheckKeyRepeat(262144))
					{
						this.value1_ = (this.value1_ + 1 + uniformCount) % uniformCount;
					}
					if (oldUniform != this.value1_)
					{
						// ary1 holds uniform ids boxed as int. A new choice is applied to every
						// guest with charaType_ 1 and state_ 1, not only to this clerk.
						int uniform = (int)this.ary1.ElementAt(this.value1_);
						for (int g = 0; g < this.apdat_.guestData_.Length; g++)
						{
							GuestData staffGuest = this.apdat_.guestData_[g];
							if (staffGuest.charaType_ == 1 && staffGuest.state_ == 1)
							{
								staffGuest.uniform_ = uniform;
							}
						}
					}
				}
			}
			else if (this.type_ == SubForm.TYPE_CLERK_INFO_RECRUIT)
			{
				// In recruit mode, page_ selects the candidate in ary1.
				int candidateCount = this.ary1.Size();
				if (this.canvas_.CheckKeyRepeat(65536))
				{
					this.page_ = (this.page_ - 1 + candidateCount) % candidateCount;
				}
				if (this.canvas_.CheckKeyRepeat(262144))
				{
					this.page_ = (this.page_ + 1 + candidateCount) % candidateCount;
				}
			}
			// old_page_ is stored for both types, though only TYPE_CLERK_INFO2 reads it.
			this.old_page_ = this.scrollValue_;
			if (this.canvas_.CheckKeyPulse(1048576) || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
			{
				if (this.type_ == SubForm.TYPE_CLERK_INFO2)
				{
					if (this.scrollValue_ == 0)
					{
						if (this.isConfirm_)
						{
							return this.Pop();
						}
						// Following the character runs only when charaInfoChase_ is 1. The
						// map-cell check is the same as in type 80, but a refusal here returns
						// false with no event.
						if (this.charaInfoChase_ == 1)
						{
							Human charaInTown = this.udat_.GetCharaInTownFromCharaInfoWindow(this.guestData_);
							bool canChase = false;
							if (charaInTown != null)
							{
								Mapchip mapchip = Map.GetMapchip(charaInTown.address_[0], charaInTown.address_[1]);
								if (mapchip != null && BitUtil.Check(mapchip.GetMapchipData().flag_, 8))
								{
									canChase = true;
								}
							}
							if (!canChase)
							{
								return false;
							}
							this.apdat_.camera.subPlayer_ = charaInTown;
							this.apdat_.frmGame_.ChangeState(3);
							this.apdat_.camera.ChangeState(1);
							this.formMan_.ChangeCurrentForm(this.apdat_.frmGame_, false);
							return false;
						}
					}
					else if (this.scrollValue_ == 1)
					{
						SubForm goodFriendForm = new SubForm(SubForm.TYPE_CHARA_INFO_GOODFRIEND_LIST);
						goodFriendForm.guestData_ = this.guestData_;
						return this.Push(goodFriendForm);
					}
				}
				else if (this.type_ == SubForm.TYPE_CLERK_INFO_RECRUIT)
				{
					// Confirm in recruit mode opens a yes/no dialog with dialogId_ 0 that includes
					// the candidate's name, and its answer is handled at the top of this branch.
					GuestData candidate = (GuestData)this.ary1.ElementAt(this.page_);
					this.dialog_ = MakeDialog(MyFormBase.LT("<0>さんを<br>雇用しますか", candidate.name_), MyFormBase.LT(MyFormBase.BUTTONSTR_HAI_IIE));
					this.dialog_.dialogId_ = 0;
					this.Push(this.dialog_);
				}
			}
			else if (this.apdat_.IsPushSoftLabel(3))
			{
				if (this.type_ == SubForm.TYPE_CLERK_INFO2)
				{
					return this.Pop();
				}
				// Back in recruit mode opens a second yes/no dialog, dialogId_ 1, instead of
				// closing at once.
				if (this.type_ == SubForm.TYPE_CLERK_INFO_RECRUIT)
				{
					this.dialog_ = MakeDialog(MyFormBase.LT("今回の採用は見送りますか"), MyFormBase.LT(MyFormBase.BUTTONSTR_HAI_IIE));
					this.dialog_.dialogId_ = 1;
					this.Push(this.dialog_);
				}
			}
			else if (this.apdat_.IsPushSoftLabel(53))
			{
				// Soft label 53 dismisses a clerk. It is refused with event 83 when only one clerk
				// remains, and with event 130 for hero 0; otherwise it opens a yes/no dialog
				// naming the guest.
				GuestData clerkGuest = this.guestData_;
				if (this.udat_.clerkList_.Size() == 1)
				{
					this.apdat_.ExecEvent(83, null, null);
				}
				else if (this.guestData_.id_ == GuestData.GetHeroData(0).id_)
				{
					this.apdat_.ExecEvent(130, this.guestData_.name_, null);
				}
				else
				{
					this.dialog_ = MakeDialog(MyFormBase.LT("<0>さんを<br>解雇しますか", clerkGuest.name_), MyFormBase.LT(MyFormBase.BUTTONSTR_HAI_IIE));
					this.Push(this.dialog_);
				}
			}
		}
		else if(this.type_ == SubForm.TYPE_TENANT_INFO_NEWVER)
		{
			// Tenant info takes base and game data from gameMachine_ when one is set, otherwise
			// from the baseGameData_ and gameData_ fields.
			GameMachine tenantMachine = this.gameMachine_;
			BaseGameData tenantBaseGameData;
			if (tenantMachine != null)
			{
				tenantBaseGameData = tenantMachine.GetBaseGameData();
			}
			else
			{
				tenantBaseGameData = this.baseGameData_;
			}
			GameData tenantGameData;
			if (tenantMachine != null)
			{
				tenantGameData = tenantMachine.GetGameData();
			}
			else
			{
				tenantGameData = this.gameData_;
			}
			// subForm_ holds the type 21 form pushed by soft label 56. It is read once and
			// cleared. If it returned result_ 0 and setInfo_ is 1, the game data is removed from
			// gameDataList_, popup 17 is shown, and control goes back to the game form.
			if (this.subForm_ != null)
			{
				int subResult = this.subForm_.result_;
				int subType = this.subForm_.type_;
				this.subForm_ = null;
				if (subType == 21 && subResult == 0 && tenantGameData.setInfo_ == 1)
				{
					this.udat_.gameDataList_.RemoveElement(tenantGameData);
					this.apdat_.AddPopupMessage(17, tenantGameData.name_);
					this.formMan_.ChangeCurrentForm(this.apdat_.frmGame_, false);
					return false;
				}
			}
			// Pages wrap over the entries in ary3.
			int pageCount = this.ary3.Size();
			if (this.canvas_.CheckKeyRepeat(131072))
			{
				this.page_ = (this.page_ - 1 + pageCount) % pageCount;
			}
			if (this.canvas_.CheckKeyRepeat(524288))
			{
				this.page_ = (this.page_ + 1 + pageCount) % pageCount;
			}
			// A second choice in select_ (0 or 1) exists only on page 0 with a machine, and only
			// for playHow_ 4 or game data that is in development.
			if (this.page_ == 0 && tenantMachine != null)
			{
				if (tenantBaseGameData.playHow_ == 4 || tenantGameData.IsDevelopGameData())
				{
					int choiceCount = 2;
					if (this.canvas_.CheckKeyRepeat(65536))
					{
						this.select_ = (this.select_ - 1 + choiceCount) % choiceCount;
					}
					if (this.canvas_.CheckKeyRepeat(262144))
					{
						this.select_ = (this.select_ + 1 + choiceCount) % choiceCount;
					}
				}
			}
			if (this.canvas_.CheckKeyPulse(1048576) || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
			{
				if (this.isConfirm_)
				{
					return this.Pop();
				}
				int infoType = tenantBaseGameData.GetInfoType();
				// Info type 2 with choice 0 on page 0 fires event 108 once, naming the camera's
				// machine, and pushes the UFO item selection for this machine.
				if (infoType == 2 && this.select_ == 0 && this.page_ == 0 && tenantMachine != null)
				{
					if (!this.apdat_.CheckAlreadyEvent(108))
					{
						this.apdat_.ExecEvent(108, this.apdat_.camera.subGameMachine_.GetGameData().name_, null);
					}
					SubForm ufoItemForm = new SubForm(SubForm.TYPE_TENANT_INFO_ITEMSELECT_UFO);
					ufoItemForm.gameMachine_ = tenantMachine;
					return this.Push(ufoItemForm);
				}
				// For game data in development, choice 0 on page 0 opens a text panel with the
				// current name and a limit of 14. SetGameDataName2_onFinishMethod receives the
				// result.
				if (tenantGameData.IsDevelopGameData() && this.select_ == 0 && this.page_ == 0)
				{
					bririlin.kfw.panel.MainPanel mainPanel = new bririlin.kfw.panel.MainPanel("ゲームの名前(全角７文字)", tenantGameData.name_, 14);
					mainPanel.Show(this.canvas_, new bririlin.kfw.panel.MainPanel.OnFinishMethod(this.SetGameDataName2_onFinishMethod));
				}
				else
				{
					// Otherwise, any info type but 3 on page 0 with a machine fires event 35 once
					// and opens the type 90 difficulty form. Every other case closes.
					if (infoType != 3 && this.page_ == 0 && tenantMachine != null)
					{
						if (!this.apdat_.CheckAlreadyEvent(35))
						{
							this.apdat_.ExecEvent(35, null, null);
						}
						SubForm difficultyForm = new SubForm(90);
						difficultyForm.gameMachine_ = tenantMachine;
						return this.Push(difficultyForm);
					}
					return this.Pop();
				}
			}
			else if (this.apdat_.IsPushSoftLabel(3))
			{
				return this.Pop();
			}
			else if (!this.apdat_.IsPushSoftLabel(18))
			{
				if (this.apdat_.IsPushSoftLabel(47))
				{
					// Soft label 47 closes the form only when value1_ is 1 or the window is in
					// confirmation mode.
					if (this.value1_ == 1 || this.isConfirm_)
					{
						return this.Pop();
					}
				}
				else
				{
					if (this.apdat_.IsPushSoftLabel(56))
					{
						// The type 21 child is kept in subForm_ so its result can be read on a
						// later frame at the top of this branch.
						this.subForm_ = new SubForm(21);
						this.subForm_.gameData_ = tenantGameData;
						return this.Push(this.subForm_);
					}
					if (this.apdat_.IsPushSoftLabel(57))
					{
						this.Push(new SubForm(30));
					}
				}
			}
		}
		else if(this.type_ == SubForm.TYPE_TENANT_INFO_ITEMSELECT_UFO)
		{
			this.Update_itemSelectCommon(this.type_);
		}
		else if (this.type_ == 90)
		{
			// Type 90 edits one machine's difficulty. Each change goes to gameMachine_ and its
			// UpdateParam at once, so the screen shows the live value.
			int rowCount = 2;
			if (this.canvas_.CheckKeyRepeat(131072))
			{
				this.select_ = (this.select_ - 1 + rowCount) % rowCount;
			}
			if (this.canvas_.CheckKeyRepeat(524288))
			{
				this.select_ = (this.select_ + 1 + rowCount) % rowCount;
			}
			if (this.select_ == 0)
			{
				int difficultyCount = 5;
				int oldValue = this.workI_[WORKI_SETTING_VALUE];
				if (this.canvas_.CheckKeyRepeat(65536))
				{
					this.workI_[WORKI_SETTING_VALUE] = (this.workI_[WORKI_SETTING_VALUE] - 1 + difficultyCount) % difficultyCount;
				}
				if (this.canvas_.CheckKeyRepeat(262144))
				{
					this.workI_[WORKI_SETTING_VALUE] = (this.workI_[WORKI_SETTING_VALUE] + 1) % difficultyCount;
				}
				if (oldValue != this.workI_[WORKI_SETTING_VALUE])
				{
					this.gameMachine_.gameDifficult_ = this.workI_[WORKI_SETTING_VALUE];
					this.gameMachine_.UpdateParam();
					bool isLeft = this.canvas_.CheckKeyRepeat(65536);
					TouchEffect touchEffect = GameView.GetInstance().AddEffect(7, 0, 0, -1, null);
					touchEffect.arg_ = new int[]
					{
					this.workI_[isLeft ? WORKI_SETTING_ARROW1_X : WORKI_SETTING_ARROW2_X],
					this.workI_[isLeft ? WORKI_SETTING_ARROW1_Y : WORKI_SETTING_ARROW2_Y],
					(isLeft ? 359 : 360),
					(isLeft ? 88 : 89),
					0
					};
				}
			}
			if (this.canvas_.CheckKeyPulse(1048576) || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)) || this.apdat_.IsPushSoftLabel(1))
			{
				if (this.select_ == 0)
				{
				}
				else
				{
					GameMachine settingMachine = this.gameMachine_;
					GameData settingGameData = settingMachine.GetGameData();
					int infoTypeIndex = settingGameData.GetBaseGameData().GetInfoTypeIndex();
					// The event text joins the game name, the INFO_DIFFICULTSTR4 heading and the
					// chosen INFO_DIFFICULTSTR3 entry with tabs, both indexed by the base game's
					// info type index.
					string eventText = this.gameMachine_.GetGameData().name_ + "\t" + data.BaseGameData.INFO_DIFFICULTSTR4[infoTypeIndex] + "\t" + data.BaseGameData.INFO_DIFFICULTSTR3[infoTypeIndex][this.workI_[WORKI_SETTING_VALUE]];
					this.apdat_.ExecEvent(107, eventText, null);
					this.Pop();
				}
			}
			else if (this.apdat_.IsPushSoftLabel(3))
			{
				// Back restores the difficulty saved in WORKI_SETTING_VALUE_INIT, undoing the live
				// edits.
				this.gameMachine_.gameDifficult_ = this.workI_[WORKI_SETTING_VALUE_INIT];
				this.gameMachine_.UpdateParam();
				return this.Pop();
			}
		}
		else if (this.type_ == SubForm.TYPE_SHOPPING_TOP)
		{
			// The shop menu has two rows. Both open TYPE_SHOPPING_ITEMSELECT, with value1_ 0 for
			// buying and 1 for selling.
			int menuCount = 2;
			if (this.canvas_.CheckKeyRepeat(131072))
			{
				this.select_ = (this.select_ - 1 + menuCount) % menuCount;
			}
			if (this.canvas_.CheckKeyRepeat(524288))
			{
				this.select_ = (this.select_ + 1) % menuCount;
			}
			if (this.canvas_.CheckKeyPulse(1048576) || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
			{
				if (this.select_ == 0)
				{
					SubForm buyForm = new SubForm(SubForm.TYPE_SHOPPING_ITEMSELECT);
					buyForm.value1_ = 0;
					return this.Push(buyForm);
				}
				if (this.select_ == 1)
				{
					SubForm sellForm = new SubForm(SubForm.TYPE_SHOPPING_ITEMSELECT);
					sellForm.value1_ = 1;
					return this.Push(sellForm);
				}
			}
			else if (this.apdat_.IsPushSoftLabel(3))
			{
				return this.Pop();
			}
		}
		else if (this.type_ == SubForm.TYPE_SHOPPING_ITEMSELECT)
		{
			// The soft-label logic matches type 26, and UpdateHelpMsg uses the buy/sell mode in
			// value1_.
			ItemData currentItem = (ItemData)this.ary1.ElementAt(this.select_);
			string leftLabel;
			if (currentItem.IsAutoStockChangeAble())
			{
				leftLabel = AppData.softLabels_[55];
			}
			else
			{
				leftLabel = AppData.softLabels_[0];
			}
			if (!base.GetLeftSoftLabel().Equals(leftLabel))
			{
				base.SetSoftLabel(leftLabel, base.GetRightSoftLabel(), null, null);
			}
			UpdateHelpMsg(this.value1_);
			int itemCount = this.ary1.Size();
			if (this.canvas_.CheckKeyRepeat(131072))
			{
				this.select_ = (this.select_ - 1 + itemCount) % itemCount;
			}
			if (this.canvas_.CheckKeyRepeat(524288))
			{
				this.select_ = (this.select_ + 1) % itemCount;
			}
			// page_ cycles over four pages with the horizontal keys, apart from the item
			// selection.
			int pageCount = 4;
			if (this.canvas_.CheckKeyRepeat(65536))
			{
				this.page_ = (this.page_ - 1 + pageCount) % pageCount;
			}
			if (this.canvas_.CheckKeyRepeat(262144))
			{
				this.page_ = (this.page_ + 1) % pageCount;
			}
			int visibleRows = 5;
			if (this.scrollValue_ > this.select_)
			{
				this.scrollValue_ = this.select_;
			}
			if (this.scrollValue_ + visibleRows <= this.select_)
			{
				this.scrollValue_ = this.select_ - visibleRows + 1;
			}
			if (this.canvas_.CheckKeyPulse(1048576) || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
			{
				// While a help message is counting (shopMode_helpMsgCnt > 0), confirm only
				// dismisses it, resets the help for this mode and ends the frame.
				if (shopMode_helpMsgCnt > 0)
				{
					shopMode_helpMsgCnt = 0;
					SetHelpMsgInit(this.value1_);
					return false;
				}
				ItemData shopItem = (ItemData)this.ary1.ElementAt(this.select_);
				// Buying checks, in order, that the unit price is affordable (event 7), that an
				// item with flag bit 4 is not already owned (event 147), and that the count is
				// below 999 (event 147). Selling needs at least one owned, or event 12 fires.
				if (this.value1_ == 0)
				{
					if (!this.apdat_.ChPayMoney(shopItem.GetPrice(0)))
					{
						this.apdat_.ExecEvent(7, null, null);
						return false;
					}
					if (BitUtil.Check(shopItem.flag_, 4) && shopItem.haveNum_ > 0)
					{
						this.apdat_.ExecEvent(147, null, null);
						return false;
					}
					if (shopItem.haveNum_ >= 999)
					{
						this.apdat_.ExecEvent(147, null, null);
						return false;
					}
				}
				else if (shopItem.haveNum_ <= 0)
				{
					this.apdat_.ExecEvent(12, null, null);
					return false;
				}
				// Items with flag bit 4 are bought singly and at once; everything else goes to the
				// amount form, which gets the item and the mode.
				if (this.value1_ == 0 && BitUtil.Check(shopItem.flag_, 4))
				{
					this.udat_.BuyItem2(shopItem, 1);
				}
				else
				{
					SubForm amountForm = new SubForm(SubForm.TYPE_SHOPPING_ITEMSELECT2);
					amountForm.itemData_ = shopItem;
					amountForm.value1_ = this.value1_;
					this.Push(amountForm);
				}
				return true;
			}
			if (this.apdat_.IsPushSoftLabel(3))
			{
				// Leaving marks every listed item as seen in the shop and no longer new, then
				// calls RefreshNew_item.
				for (int k = 0; k < this.ary1.Size(); k++)
				{
					ItemData seenItem = (ItemData)this.ary1.ElementAt(k);
					seenItem.isShopSee_ = true;
					seenItem.new_ = false;
				}
				this.udat_.RefreshNew_item();
				this.Pop();
			}
			else if (this.apdat_.IsPushSoftLabel(55))
			{
				ItemData toggleItem = (ItemData)this.ary1.ElementAt(this.select_);
				if (toggleItem.IsAutoStockChangeAble())
				{
					toggleItem.isAutoStock_ = !toggleItem.isAutoStock_;
				}
			}
		}
		else if (this.type_ == SubForm.TYPE_SHOPPING_ITEMSELECT2)
		{
			int minAmount = 0;
			// The amount runs from 0 up to 999 minus the owned count when buying, or up to the
			// owned count when selling. Owning 990 allows buying at most 9.
			int maxAmount = (this.value1_ == 0) ? 999 - this.itemData_.haveNum_ : this.itemData_.haveNum_;
			if (this.canvas_.CheckKeyRepeat(65536))
			{
				this.value2_ = AppData.ClampMin(this.value2_ - 1, minAmount);
			}
			if (this.canvas_.CheckKeyRepeat(262144))
			{
				this.value2_ = AppData.ClampMax(this.value2_ + 1, maxAmount);
			}
			if (this.canvas_.CheckKeyPulse(1048576))
			{
				// An amount of 0 just closes. Otherwise the price is read with index 0 for buying
				// and 1 for selling, and the total is price times amount, so 3 at 120 costs 360.
				// Only a purchase checks affordability.
				if (this.value2_ > 0)
				{
					ItemData tradeItem = this.itemData_;
					bool isBuy = this.value1_ == 0;
					int amount = this.value2_;
					int price = tradeItem.GetPrice(isBuy ? 0 : 1);
					int totalPrice = price * amount;
					if (isBuy)
					{
						if (!this.apdat_.ChPayMoney(totalPrice))
						{
							this.apdat_.ExecEvent(7, null, null);
							return false;
						}
						this.udat_.BuyItem2(tradeItem, amount);
					}
					else
					{
						this.udat_.SellItem2(tradeItem, amount);
					}
				}
				return this.Pop();
			}
			if (this.apdat_.IsPushSoftLabel(3))
			{
				return this.Pop();
			}
		}
		else if (this.type_ == SubForm.TYPE_NEWGAME)
		{
			// Page 1 of new-game setup waits out the closing screen. After frame 10, confirm
			// closes it with result_ 1, and after frame 60 it closes without input; until then
			// each frame returns true.
			if (this.page_ == 1)
			{
				if (this.frame_ > 10 && (this.frame_ > 60 || this.canvas_.CheckKeyPulse(1048576)))
				{
					this.result_ = 1;
					return this.Pop();
				}
				return true;
			}
			int rowCount = 5;
			// A pulse of key 2, 8, 128 or 512 ends the frame before any other input is handled.
			if (this.canvas_.CheckKeyPulse(2) || this.canvas_.CheckKeyPulse(8) || this.canvas_.CheckKeyPulse(128) || this.canvas_.CheckKeyPulse(512))
			{
				return false;
			}
			// Rows move on key pulses, not repeats, so holding a key moves one row at a time;
			// select_ wraps over five rows.
			if (this.canvas_.CheckKeyPulse(131072))
			{
				this.select_ = (this.select_ - 1 + rowCount) % rowCount;
			}
			if (this.canvas_.CheckKeyPulse(524288))
			{
				this.select_ = (this.select_ + 1) % rowCount;
			}
			GuestData hero = GuestData.GetHeroData(0);
			// Row 2 picks a face from ary1, whose entries are int arrays. The preview is rebuilt
			// with that face's image, index and gender, a null name and the hero's current
			// tmUseChara_.
			if (this.select_ == 2)
			{
				int faceCount = this.ary1.Size();
				int oldFace = this.workI_[WORKI_NEWGAME_FACEINDEX];
				if (this.canvas_.CheckKeyRepeat(65536))
				{
					this.workI_[WORKI_NEWGAME_FACEINDEX] = (this.workI_[WORKI_NEWGAME_FACEINDEX] - 1 + faceCount) % faceCount;
				}
				if (this.canvas_.CheckKeyRepeat(262144))
				{
					this.workI_[WORKI_NEWGAME_FACEINDEX] = (this.workI_[WORKI_NEWGAME_FACEINDEX] + 1 + faceCount) % faceCount;
				}
				if (oldFace != this.workI_[WORKI_NEWGAME_FACEINDEX])
				{
					int[] faceData = (int[])this.ary1.ElementAt(this.workI_[WORKI_NEWGAME_FACEINDEX]);
					this.SetNewGameCharaInfo(null, faceData[GuestData.FACEDATAIDX_01_IMGID], faceData[GuestData.FACEDATAIDX_02_INDEX], faceData[GuestData.FACEDATAIDX_00_GENDER], hero.tmUseChara_);
				}
			}
			else if (this.select_ == 3)
			{
				int charaCount = this.ary2.Size();
				int oldChara = this.workI_[WORKI_NEWGAME_BCHARAINDEX];
				if (this.canvas_.CheckKeyRepeat(65536))
				{
					this.workI_[WORKI_NEWGAME_BCHARAINDEX] = (this.workI_[WORKI_NEWGAME_BCHARAINDEX] - 1 + charaCount) % charaCount;
				}
				if (this.canvas_.CheckKeyRepeat(262144))
				{
					this.workI_[WORKI_NEWGAME_BCHARAINDEX] = (this.workI_[WORKI_NEWGAME_BCHARAINDEX] + 1 + charaCount) % charaCount;
				}
				if (oldChara != this.workI_[WORKI_NEWGAME_BCHARAINDEX])
				{
					ActChara actChara = (ActChara)this.ary2.ElementAt(this.workI_[WORKI_NEWGAME_BCHARAINDEX]);
					this.SetNewGameCharaInfo(hero.name_, hero.faceImg_, hero.faceIndex_, hero.gender_, actChara.id_);
				}
			}
			// On rows 2 and 3, effect 6 is drawn at an arrow from workI2_[select_ - 2]: entries 0
			// and 1 for key 65536 with direction 2, and entries 2 and 3 for key 262144 with
			// direction 1.
			if (this.select_ == 2 || this.select_ == 3)
			{
				int arrowX = 0;
				int arrowY = 0;
				if (this.canvas_.CheckKeyRepeat(65536))
				{
					arrowX = this.workI2_[this.select_ - 2][0];
					arrowY = this.workI2_[this.select_ - 2][1];
					TouchEffect leftEffect = GameView.GetInstance().AddEffect(6, 0, 0, -1, null);
					leftEffect.arg_ = new int[]
					{
					2,
					arrowX,
					arrowY
					};
				}
				if (this.canvas_.CheckKeyRepeat(262144))
				{
					arrowX = this.workI2_[this.select_ - 2][2];
					arrowY = this.workI2_[this.select_ - 2][3];
					TouchEffect rightEffect = GameView.GetInstance().AddEffect(6, 0, 0, -1, null);
					rightEffect.arg_ = new int[]
					{
					1,
					arrowX,
					arrowY
					};
				}
			}
			if (this.canvas_.CheckKeyPulse(1048576))
			{
				// Row 0 opens a text panel for the shop name (limit 14), row 1 one for the
				// manager's name (limit 12), and row 4 moves to page 1 with frame_ reset to 0.
				if (this.select_ == 0)
				{
					bririlin.kfw.panel.MainPanel shopNamePanel = new bririlin.kfw.panel.MainPanel("お店の名前(全角７文字)", MyFormBase.LT(this.apdat_.frmTitle_.newGameName_), 14);
					shopNamePanel.Show(this.canvas_, new bririlin.kfw.panel.MainPanel.OnFinishMethod(this.OnFinishMethod_SetNewGameName));
				}
				else if (this.select_ == 1)
				{
					bririlin.kfw.panel.MainPanel charaNamePanel = new bririlin.kfw.panel.MainPanel("店長の名前(全角６文字)", hero.name_, 12);
					charaNamePanel.Show(this.canvas_, new bririlin.kfw.panel.MainPanel.OnFinishMethod(this.OnFinishMethod_SetCharaName));
				}
				else if (this.select_ == 4)
				{
					this.page_ = 1;
					this.frame_ = 0;
				}
			}
			else if (this.apdat_.IsPushSoftLabel(3))
			{
				// Back from setup closes with result_ 0.
				this.result_ = 0;
				return this.Pop();
			}
		}
		else if (this.type_ == SubForm.TYPE_GET_OBJ || this.type_ == SubForm.TYPE_GET_OBJ_TOGATHER)
		{
			if (this.frame_ == 1)
			{
				this.apdat_.PlayJingle(8);
			}
			if (this.canvas_.CheckKeyPulse(1048576) || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
			{
				// The first confirm before frame 40 only skips the animation to frame 40, and the
				// next confirm grants the reward.
				if (this.frame_ < 40)
				{
					this.frame_ = 40;
				}
				else if (this.frame_ >= 40)
				{
					// getObjType_ selects the reward. 0 adds money with source 4, 1 and 2 set the
					// guest to state 1, 3 calls BaseGameData.GetGame, 4 adds one item with popup
					// 0, and 12 sets the corner to state 1 and pushes a type 32 form with its id.
					if (this.getObjType_ == 0)
					{
						this.apdat_.AddMoney(this.getObjValue_, 4);
					}
					else if (this.getObjType_ == 1)
					{
						this.apdat_.guestData_[this.getObjValue_].ChangeState(1);
					}
					else if (this.getObjType_ == 2)
					{
						this.apdat_.guestData_[this.getObjValue_].ChangeState(1);
					}
					else if (this.getObjType_ == 3)
					{
						BaseGameData.GetGame(this.getObjValue_);
					}
					else if (this.getObjType_ == 4)
					{
						this.apdat_.itemData_[this.getObjValue_].AddItem();
						this.apdat_.AddPopupMessage(0, string.Empty + this.apdat_.itemData_[this.getObjValue_].name_);
					}
					else if (this.getObjType_ == 12)
					{
						SpCornerData gotCorner = this.apdat_.spCornerData_[this.getObjValue_];
						gotCorner.ChangeState(1);
						SubForm cornerForm = new SubForm(32);
						cornerForm.value1_ = gotCorner.id_;
						this.apdat_.Push(cornerForm);
					}
					return this.Pop();
				}
			}
		}
		else if (this.type_ == SubForm.TYPE_GET_OBJ_FROM_CHARA || this.type_ == SubForm.TYPE_GET_OBJ_FROM_AWARD || this.type_ == SubForm.TYPE_GET_OBJ_FROM_AWARD_MANY || this.type_ == 99 || this.type_ == 100 || this.type_ == SubForm.TYPE_GET_OBJ_KUMAX || this.type_ == SubForm.TYPE_DEVEL_NV_COMPLETE)
		{
			if (this.frame_ == 1)
			{
				// TYPE_DEVEL_NV_COMPLETE plays jingle 7 and the other kinds in this group jingle
				// 8, on frame 1.
				int jingle = 8;
				if (this.type_ == SubForm.TYPE_DEVEL_NV_COMPLETE)
				{
					jingle = 7;
				}
				this.apdat_.PlayJingle(jingle);
			}
			if (this.canvas_.CheckKeyPulse(1048576) || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
			{
				if (this.frame_ < 40)
				{
					this.frame_ = 40;
				}
				else if (this.frame_ >= 40)
				{
					// TYPE_DEVEL_NV_COMPLETE grants nothing here and only closes.
					if (this.type_ != SubForm.TYPE_DEVEL_NV_COMPLETE)
					{
						if (this.getObjType_ == 0)
						{
							this.apdat_.AddMoney(this.getObjValue_, 4);
						}
						else if (this.getObjType_ == 1)
						{
							this.apdat_.guestData_[this.getObjValue_].ChangeState(1);
						}
						else if (this.getObjType_ == 3)
						{
							// A game reward adds one copy of the game and shows popup 11 with its
							// name.
							GameData game = BaseGameData.GetGame(this.getObjValue_);
							game.AddNum(1);
							this.apdat_.AddPopupMessage(11, game.name_);
						}
						else if (this.getObjType_ == 4)
						{
							// TYPE_GET_OBJ_FROM_AWARD_MANY adds getObjValue2_ copies and shows
							// popup 21 with the name and count joined by a tab; other kinds add
							// one item with popup 0.
							if (this.type_ == SubForm.TYPE_GET_OBJ_FROM_AWARD_MANY)
							{
								this.apdat_.itemData_[this.getObjValue_].AddItem(this.getObjValue2_);
								this.apdat_.AddPopupMessage(21, string.Concat(new object[]
								{
								string.Empty,
								this.apdat_.itemData_[this.getObjValue_].name_,
								"\t",
								this.getObjValue2_
								}));
							}
							else
							{
								this.apdat_.itemData_[this.getObjValue_].AddItem();
								this.apdat_.AddPopupMessage(0, string.Empty + this.apdat_.itemData_[this.getObjValue_].name_);
							}
						}
						else if (this.getObjType_ == 8)
						{
							// Type 8 adds hearts (popup 9), type 9 adds development points (popup
							// 10), type 10 sets an activity to state 1 (popup 5), and type 6 sets
							// event flags 32768 and 65536 with popup 24.
							this.udat_.AddHeart(this.getObjValue_);
							this.apdat_.AddPopupMessage(9, string.Empty + this.getObjValue_);
						}
						else if (this.getObjType_ == 9)
						{
							this.udat_.AddDevelPoint(this.getObjValue_);
							this.apdat_.AddPopupMessage(10, string.Empty + this.getObjValue_);
						}
						else if (this.getObjType_ == 10)
						{
							this.apdat_.activityData_[this.getObjValue_].ChangeState(1);
							this.apdat_.AddPopupMessage(5, this.apdat_.activityData_[this.getObjValue_].name_);
						}
						else if (this.getObjType_ == 6)
						{
							this.udat_.OnEventFlg(32768);
							this.udat_.OnEventFlg(65536);
							this.apdat_.AddPopupMessage(24, null);
						}
					}
					return this.Pop();
				}
			}
		}
		else
		{
			// TYPE_GET_OBJ_WIN grants its reward and closes on its first update, with no input.
			if (this.type_ == SubForm.TYPE_GET_OBJ_WIN)
			{
				if (this.getObjType_ == 0)
				{
					this.apdat_.AddMoney(this.getObjValue_, 4);
				}
				else if(this.getObjType_ == 1)
				{
					this.apdat_.guestData_[this.getObjValue_].ChangeState(1);
				}
				else if(this.getObjType_ == 3)
				{
					BaseGameData.GetGame(this.getObjValue_);
				}
				else if(this.getObjType_ == 4)
				{
					this.apdat_.itemData_[this.getObjValue_].AddItem();
				}
				else if(this.getObjType_ == 7)
				{
					this.udat_.AddPopularActBonus(this.getObjValue_);
				}
				return this.Pop();
			}
			if(this.type_ == SubForm.TYPE_BEFRIEND_ACTIVITY)
			{
				// A sound plays on frame 1 of some pages: jingle 8 on page 1 and sound 21 on pages
				// 3, 4 and 5.
				if (this.frame_ == 1)
				{
					if (this.page_ == 1)
					{
						this.apdat_.PlayJingle(8);
					}
					else if (this.page_ == 3)
					{
						this.apdat_.PlaySe(21);
					}
					else if (this.page_ == 4)
					{
						this.apdat_.PlaySe(21);
					}
					else if (this.page_ == 5)
					{
						this.apdat_.PlaySe(21);
					}
				}
				if (this.page_ == 0)
				{
					this.Update_anime(this.type_);
				}
				if (this.canvas_.CheckKeyPulse(1048576) || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					// On page 0, the first confirm jumps the animation to state 999 and the next
					// moves to page 1 with both frame counters reset.
					if (this.page_ == 0)
					{
						if (this.animeData_[0] != 999)
						{
							this.ChangeAnimeState(999);
						}
						else if (this.animeData_[0] == 999)
						{
							this.frame_ = 0;
							this.frame2_ = 0;
							this.page_ = 1;
						}
					}
					else if (this.page_ == 1)
					{
						// Pages 1 and 2 work like the reward screens: confirm first skips to the
						// page's length from BEFRIEND_ANIME, then moves on.
						if (this.frame_ < BEFRIEND_ANIME[this.page_])
						{
							this.frame_ = BEFRIEND_ANIME[this.page_];
						}
						else
						{
							this.frame_ = 0;
							this.page_ = 2;
						}
					}
					else if (this.page_ == 2)
					{
						if (this.frame_ < BEFRIEND_ANIME[this.page_])
						{
							this.frame_ = BEFRIEND_ANIME[this.page_];
						}
						else
						{
							// Leaving page 2 adds the pair's good-friend heart bonus. Each ary2
							// entry is an int array whose [0] picks the next page: 0 goes to page
							// 4, 1 to page 3, 2 to page 5. value3_ indexes the next entry, and
							// with no entries the screen goes to page 6.
							GuestData firstGuest = this.apdat_.guestData_[this.value1_];
							GuestData secondGuest = this.apdat_.guestData_[this.value2_];
							int goodFriendBonusHeart = GuestData.GetGoodFriendBonusHeart(firstGuest, secondGuest);
							this.udat_.AddHeart(goodFriendBonusHeart);
							if (this.ary2.Size() > 0)
							{
								int[] bonus = (int[])this.ary2.ElementAt(0);
								if (bonus[0] == 0)
								{
									this.frame_ = 0;
									this.page_ = 4;
								}
								else if (bonus[0] == 1)
								{
									this.frame_ = 0;
									this.page_ = 3;
								}
								else if (bonus[0] == 2)
								{
									this.frame_ = 0;
									this.page_ = 5;
								}
								this.value3_++;
							}
							else
							{
								this.frame_ = 0;
								this.page_ = 6;
							}
						}
					}
					else if (this.page_ == 4)
					{
						// Page 4 reads the next entry: kind 1 goes to page 3, kind 2 to page 5,
						// and any other kind stays on page 4. value3_ still advances, and once the
						// entries run out the screen goes to page 6.
						this.frame_ = 0;
						if (this.ary2.Size() > 0 && this.value3_ < this.ary2.Size())
						{
							int[] bonus = (int[])this.ary2.ElementAt(this.value3_);
							if (bonus[0] == 1)
							{
								this.frame_ = 0;
								this.page_ = 3;
							}
							else if (bonus[0] == 2)
							{
								this.frame_ = 0;
								this.page_ = 5;
							}
							this.value3_++;
						}
						else
						{
							this.frame_ = 0;
							this.page_ = 6;
						}
					}
					else if (this.page_ == 3)
					{
						// Page 3 moves on only for a following kind 2 entry; otherwise it stays
						// until the entries run out.
						if (this.ary2.Size() > 0 && this.value3_ < this.ary2.Size())
						{
							int[] bonus = (int[])this.ary2.ElementAt(this.value3_);
							if (bonus[0] == 2)
							{
								this.frame_ = 0;
								this.page_ = 5;
							}
							this.value3_++;
						}
						else
						{
							this.frame_ = 0;
							this.page_ = 6;
						}
					}
					else if (this.page_ == 5)
					{
						this.frame_ = 0;
						this.page_ = 6;
					}
					// Page 6 is tested in the same frame as the switch, so the press that reaches
					// it also finishes. Event 33 fires once with both names, tab-separated.
					if (this.page_ == 6)
					{
						GuestData firstGuest = this.apdat_.guestData_[this.value1_];
						GuestData secondGuest = this.apdat_.guestData_[this.value2_];
						if (!this.apdat_.CheckAlreadyEvent(33))
						{
							this.apdat_.ExecEvent(33, firstGuest.name_ + "\t" + secondGuest.name_, null);
						}
						// The money bonus sums GetGoodFriendBonusUpMoney over every entry, and
						// each guest receives the full sum. Entries worth 100 and 50 give each of
						// them 150.
						int totalUpMoney = 0;
						for (int bonusIndex = 0; bonusIndex < this.ary2.Size(); bonusIndex++)
						{
							int[] bonus = (int[])this.ary2.ElementAt(bonusIndex);
							int goodFriendBonusUpMoney = GuestData.GetGoodFriendBonusUpMoney(bonus[0], bonus[1]);
							totalUpMoney += goodFriendBonusUpMoney;
						}
						if (totalUpMoney > 0)
						{
							firstGuest.AddPlayMoney(totalUpMoney, 0);
							secondGuest.AddPlayMoney(totalUpMoney, 0);
						}
						return this.Pop();
					}
				}
			}
			else if (this.type_ == SubForm.TYPE_BEFRIEND5 || this.type_ == SubForm.TYPE_BEFRIEND10)
			{
				if (this.frame_ == 1)
				{
					this.apdat_.PlayJingle(8);
				}
				// Confirm skips to frame 40 first, then closes.
				if (this.canvas_.CheckKeyPulse(1048576) || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					if (this.frame_ < 40)
					{
						this.frame_ = 40;
					}
					else if (this.frame_ >= 40)
					{
						return this.Pop();
					}
				}
			}
			else if (this.type_ == SubForm.TYPE_GENERATION_BONUSUP)
			{
				// Sound 21 plays on frame 41 of page 1.
				if (this.page_ == 1 && this.frame_ == 41)
				{
					this.apdat_.PlaySe(21);
				}
				if (this.canvas_.CheckKeyPulse(1048576) || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					// Each page takes two confirms, the first skipping to frame 40. Page 0 then
					// moves to page 1, and page 1 pays the bonus and closes.
					if (this.page_ == 0)
					{
						if (this.frame_ < 40)
						{
							this.frame_ = 40;
						}
						else
						{
							this.frame_ = 0;
							this.page_ = 1;
						}
					}
					else if (this.frame_ < 40)
					{
						this.frame_ = 40;
					}
					else
					{
						int generation = this.value1_;
						int eventIndex = this.value2_;
						// The bonus is EVENTOCCUR_DATA[value2_][1], given with source 1 to every
						// guest whose generation_ equals value1_.
						int bonusMoney = GenerationData.EVENTOCCUR_DATA[eventIndex][1];
						for (int g = 0; g < this.apdat_.guestData_.Length; g++)
						{
							GuestData generationGuest = this.apdat_.guestData_[g];
							if (generationGuest.generation_ == generation)
							{
								generationGuest.AddPlayMoney(bonusMoney, 1);
							}
						}
						return this.Pop();
					}
				}
			}
			else if (this.type_ == SubForm.TYPE_GENERATION_ALLINFO)
			{
				// Two pages wrap horizontally, and confirm closes.
				if (this.canvas_.CheckKeyRepeat(65536))
				{
					this.page_ = (this.page_ - 1 + 2) % 2;
				}
				if (this.canvas_.CheckKeyRepeat(262144))
				{
					this.page_ = (this.page_ + 1) % 2;
				}
				if (this.canvas_.CheckKeyPulse(1048576) || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					this.Pop();
				}
			}
			else if (this.type_ == SubForm.TYPE_CHANGE_MAINFORM)
			{
				// This form makes the game form current every time it is updated, with no input.
				this.formMan_.ChangeCurrentForm(this.apdat_.frmGame_, false);
			}
			else if (this.type_ == 110)
			{
				// Type 110 plays sound 15 on frame 1, and confirm or back closes it only after
				// frame 10.
				if (this.frame_ == 1)
				{
					this.apdat_.PlaySe(15);
				}
				if (this.canvas_.CheckKeyPulse(1048576) || this.apdat_.IsPushSoftLabel(3))
				{
					if (this.frame_ > 10)
					{
						return this.Pop();
					}
				}
			}
		}
		// err_method is set to this marker only on paths that reach the end; early returns leave
		// it unchanged.
		this.err_method = "_update()_end";
        return true;
	}
}
}

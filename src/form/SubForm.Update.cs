/*
 * Runs one frame of a SubForm, a form whose behaviour is chosen by the integer type_. Update
 * advances effects and then calls _update. _update steps the frame counters, honours a wait_
 * countdown, plays any queued jingle and ticks three shared sound entries, then branches on type_.
 * Each branch reads keys through canvas_ and soft labels through apdat_, then moves through the
 * form stack by pushing nested SubForms, popping, or removing every menu form. When a branch
 * pushes a dialog it stores it in dialog_, reads its result_ on a later frame and then clears it.
 * Types with no branch here go to Update2.
 */
using System;
using game;
using data;
using bririlin.common.cfg;
using bririlin.unity.ui;
using bririlin.unity.util;
using java.lang;

namespace form {
public partial class SubForm : MyFormBase {

  /// <summary>
  /// Removes this form's effects and reports success.
  /// </summary>
  public override bool Finish() {
    this.RemoveeEffect();
    return true;
  }

  public override bool Resume() {
    return true;
  }

  /// <summary>
  /// UpdateEffect runs before _update, so effects still advance on frames where _update returns
  /// early during a wait_ countdown.
  /// </summary>
  public override bool Update() {
    UpdateEffect();
    return _update();
  }

  public bool _update() {
    err_method = "_update()_start";
    // Taking the remainder by int.MaxValue wraps the counter to 0 instead of overflowing:
    // 2147483646 + 1 = 2147483647, and 2147483647 % 2147483647 = 0.
    this.frame_ = (this.frame_ + 1) % int.MaxValue;
    this.frame2_ = (this.frame2_ + 1) % int.MaxValue;

    FormManager formMan = FormManager.GetInstance();
    this.untilActiveHide_ = false;

    // While wait_ is positive, each frame redraws all forms and counts down, and the rest of the
    // frame runs only once wait_ reaches 0. With wait_ = 2, the first frame draws and returns, and
    // the second draws, reaches 0 and carries on.
    if (this.wait_ > 0) {
      this.formMan_.DrawAllForms();
      this.wait_--;
      if (this.wait_ > 0) {
        return true;
      }
    }

    loopCounter_ = (loopCounter_ + 1) % int.MaxValue;
    // jingle_ is a one-shot request in which -1 means none, and it is reset after playing so the
    // jingle plays only once.
    if (this.jingle_ != -1) {
      this.apdat_.PlayJingle(this.jingle_);
    }
    this.jingle_ = -1;

    // These three seb entries are ticked every frame whatever the form type.
    this.apdat_.resCom_.seb[22].Frame();
    this.apdat_.resCom_.seb[21].Frame();
    this.apdat_.resCom_.seb[23].Frame();

    if (this.type_ == 1 || this.type_ == 16) { 
      if (canvas_.CheckKeyRepeat(262144)) {
        // Wraps forward: with 3 buttons, select_ 2 becomes 0.
        this.select_ = (this.select_ + 1) % this.selectButtons_.Length;
      } else if (canvas_.CheckKeyRepeat(65536)) {
        // Adding the length before % keeps the result non-negative, because C# % keeps the sign of
        // the dividend: (0 - 1 + 3) % 3 = 2.
        this.select_ = (this.select_ - 1 + this.selectButtons_.Length) % this.selectButtons_.Length;
      } else if (canvas_.CheckKeyPulse(1048576)
          || (Config.DEBUG_CMD && canvas_.CheckKeyState(64))) {
        // result_ is set before the pop so the form underneath can read which button was chosen.
        this.result_ = this.select_;
        formMan.Pop();

        // For type 16, choosing button 0 also opens the site after the form is popped.
        if (type_ == 16 && result_ == 0) {
          Canvas.OpenBrowser(main.AppData.SITE_URL);
        }
      } else if (this.apdat_.IsPushSoftLabel(3)) {
        formMan.Pop();
      }
    } else if (this.type_ == 2) {
      // In trial builds, a left soft label equal to entry 7 is swapped for entries 13 and 3.
      if (Config.TRIAL_VERSION && this.GetLeftSoftLabel().Equals(main.AppData.softLabels_[7])) {
        this.SetSoftLabel(main.AppData.softLabels_[13], main.AppData.softLabels_[3],
            null, null);
      }

      if (dialog_ != null) {
        // The dialog result is read once and the dialog cleared, and a result of -1 closes all
        // menu forms.
        int dialogResult = dialog_.result_;
        dialog_ = null;
        if (dialogResult == -1) {
          return this.apdat_.RemoveAllMenuForms();
        }
      }
      // Child menus open 68 pixels to the right and 23 pixels lower per selected row, so select_ =
      // 2 places one at y_ + 46.
      int POSX = x_ + 68;
      int POSY = y_;
      // FrameMenu gives null until an item is chosen, and element 0 holds the chosen item's id.
      int[] sceneId = this.FrameMenu();
      if (sceneId != null) {
        int soundId = sceneId[0];
        if (soundId == 0) {
          // Id 0 removes the menus first and then pushes a type 20 form.
          this.apdat_.RemoveAllMenuForms();
          return this.Push(new SubForm(20));
        } else if (soundId == 3) {
          return this.Push(new SubForm(4, (POSX), (POSY) + 23 * this.select_));
        } else if (soundId == 2) {
          return this.Push(new SubForm(3, (POSX), (POSY) + 23 * this.select_));
        } else if (soundId == 5) {
        } else if (soundId == 9) {
          return Push(new SubForm(6, (POSX),
            (POSY) + 23 * this.select_));
        } else if (soundId == 10) {
          return Push(new SubForm(7, (POSX),
            (POSY) + 23 * this.select_));
        } else if (soundId == 14) {
          // The event-flag bit is cleared, event 116 runs only if it has not run before, and then
          // the screen is pushed; ids 17, 20 and 21 follow the same pattern.
          udat_.OffEventFlg(2048);
          if (!this.apdat_.CheckAlreadyEvent(116)) {
              this.apdat_.ExecEvent(116, null, null);
          }
          return Push(new SubForm(48));
        } else if (soundId == 17) {
          udat_.OffEventFlg(512);
          if (!apdat_.CheckAlreadyEvent(28)) {
              apdat_.ExecEvent(28, null, null);
          }
          Push(new SubForm(71));
        } else if (soundId == 21) {
          udat_.OffEventFlg(32);
            SubForm f = new SubForm(36);
          Push(f);
        } else if (soundId == 23) {
          udat_.OffEventFlg(8192);
          Push(new SubForm(TYPE_SHOPPING_TOP));
        }
        // Ids that push without returning (17, 21, 23) and ids with no branch all end here after
        // any push.
        return this.apdat_.RemoveAllMenuForms();
      } else if (this.apdat_.IsPushSoftLabel(7)) {
        // Soft label 7 pops this menu and then pushes a type 11 form, which saves the game.
        formMan.Pop();
        return this.Push(new SubForm(11));
      }
    } else if (this.type_ == 3) {
      // Same menu pattern as type 2, but with no positioned child menus.
      int[] idsDone = this.FrameMenu();
      if (idsDone != null) {
        int soundId = idsDone[0];
        if (soundId == 5) {
        } else if (soundId == 17) {
          udat_.OffEventFlg(512);
          if (!apdat_.CheckAlreadyEvent(28)) {
              apdat_.ExecEvent(28, null, null);
          }
          Push(new SubForm(71));
        } else if (soundId == 16) {
          Push(new SubForm(43));
        } else if (soundId == 20) {
          udat_.OffEventFlg(8);
          if (!apdat_.CheckAlreadyEvent(31)) {
              apdat_.ExecEvent(31, null, null);
          }
          Push(new SubForm(64));
        }
        return this.apdat_.RemoveAllMenuForms();
      }
    } else if (this.type_ == 4) {
      // Another menu level: each id clears its flag, runs an event where needed and pushes its
      // screen, then all menu forms are removed.
      int[] idsDone = this.FrameMenu();
      if (idsDone != null) {
        int soundId = idsDone[0];
        if (soundId == 22) {
        } else if (soundId == 20) {
          udat_.OffEventFlg(8);
          if (!apdat_.CheckAlreadyEvent(31)) {
              apdat_.ExecEvent(31, null, null);
          }
          Push(new SubForm(64));
        } else if (soundId == 24) {
          udat_.OffEventFlg(2);
          Push(new SubForm(69));
        } else if (soundId == 23) {
          udat_.OffEventFlg(8192);
          Push(new SubForm(TYPE_SHOPPING_TOP));
        } else if (soundId == 25) {
          Push(new SubForm(TYPE_CLERK_MANAGE));
        } else if (soundId == 7) {
          Push(new SubForm(TYPE_APLAN_TOP_NEWVER));
        } else if (soundId == 29) {
          Push(new SubForm(28));
        } else if (soundId == 14) {
          udat_.OffEventFlg(2048);
          if (!apdat_.CheckAlreadyEvent(116)) {
            apdat_.ExecEvent(116, null, null);
          }
          Push(new SubForm(48));
        }
        return this.apdat_.RemoveAllMenuForms();
      }
    } else if (this.type_ == 5) {
      // After a dialog closes, result 0 also pops this form. Either way the dialog is cleared and
      // the frame ends returning false.
      if (this.dialog_ != null) {
        if (this.dialog_.result_ == 0) {
          formMan.Pop();
        }
        this.dialog_ = null;
        return false;
      }

      int[] idsDone = this.FrameMenu();
      if (idsDone != null) {
        return this.apdat_.RemoveAllMenuForms();
      }
    } else if (this.type_ == 6) {
      // Maps each chosen id to the SubForm type it opens, then removes all menu forms.
      int[] idsDone = this.FrameMenu();
      if (idsDone != null) {
        int soundId = idsDone[0];
        if (soundId == 32) {
          this.Push(new SubForm(22));
        } else if (soundId == 33) {
          this.Push(new SubForm(24));
        } else if (soundId == 34) {
          this.Push(new SubForm(25));
        } else if (soundId == 35) {
          this.Push(new SubForm(26));
        } else if (soundId == 12) {
          this.Push(new SubForm(27));
        } else if (soundId == 36) {
          this.Push(new SubForm(TYPE_CLERK_MANAGE));
        } else if (soundId == 37) {
          this.Push(new SubForm(23));
        } else if (soundId == 38) {
          this.Push(new SubForm(30));
        }
        return this.apdat_.RemoveAllMenuForms();
      }
    } else if (this.type_ == 7) {
      // A confirmed dialog with dialogId_ 99 opens the site and lets this frame go on to the menu.
      // Any other confirmed dialog removes every form, and a declined one is just cleared.
      if (this.dialog_ != null) {
        if (this.dialog_.result_ == 0) {
          if (this.dialog_.dialogId_ == 99) {
            this.dialog_ = null;
            Canvas.OpenBrowser(main.AppData.SITE_URL);
          } else {
            return formMan_.RemoveAllForms();        // ゲーム終了
          }
        }

        this.dialog_ = null;
      }

      int[] idsDone = this.FrameMenu();
      if (idsDone != null) {
        int soundId = idsDone[0];
        if (soundId == 39) {
          this.Push(new SubForm(11));
        } else if (soundId == 40) {
          this.Push(new SubForm(9));
        } else if (soundId == 41) {
          this.Push(new SubForm(10));
        } else if (soundId == 42) {
          // Trial builds show a talk form instead of the ranking form.
          if (!Config.TRIAL_VERSION) {
            Push(new RankForm());
          } else {
            Push(MakeTalkForm(0, -1, LT("ハイスコアは<br>正式版でご利用頂けます!!"), null));
          }
        } else if (soundId == 43) {
          // When GameDefines.B_NeedCallSDKQuit is set, quitting goes through the SDK call and
          // returns false. Otherwise a confirm dialog is pushed, and its answer is handled by the
          // dialog_ check above on a later frame.
          if (GameDefines.B_NeedCallSDKQuit) {
            TalkingDataGA.DoSDKCallQuit();
            return false;
          } else {
            this.dialog_ = MakeDialog(MyFormBase.LT("ゲームを終了します"),
                BUTTONSTR_HAI_IIE, 1);
            return this.Push(this.dialog_);
          }
        }
        return this.apdat_.RemoveAllMenuForms();
      } else if(apdat_.IsPushSoftLabel(13)) {
        // The game is saved before the browser opens.
        apdat_.SaveGame(false);
        Canvas.OpenBrowser(GameDefines.URL_SITE);
      }
    } else if (this.type_ == 17) {
      // A confirmed dialog pops with the result_ (1 or 2) set by the choice that opened it. A
      // declined dialog is cleared and the menu runs again.
      if (dialog_ != null) {
        if (dialog_.result_ == 0) {
          return Pop();
        }
        dialog_ = null;
      }

      int[] idsDone = this.FrameMenu();
      if (idsDone != null) {
        int soundId = idsDone[0];
        int marker = idsDone[1];
        if (soundId == 44) {
          // Id 44 pops at once with result 0, while ids 45 and 46 record their result and then ask
          // for confirmation.
          result_ = 0;
          return Pop();
        } else if (soundId == 45) {
          result_ = 1;
          dialog_ = MakeDialog(MyFormBase.LT("今のセーブデータに<br>上書きされます"),
              BUTTONSTR_HAI_IIE, 1);
          return Push(dialog_);
        } else if (soundId == 46) {
          result_ = 2;
          dialog_ = MakeDialog(MyFormBase.LT("今のセーブデータは<br>消えてしまいます"),
              BUTTONSTR_HAI_IIE, 1);
          return Push(dialog_);
        }
      }
    } else if (this.type_ == 18) {
      if (dialog_ != null) {
        if (dialog_.result_ == 0) {
          return Pop();
        }
        dialog_ = null;
      }

      int[] idsDone = this.FrameMenu();
      if (idsDone != null) {
        int soundId = idsDone[0];
        int marker = idsDone[1];
        if (soundId == 47) {
          // Each choice zeroes the first powerP_ value of one bp_ entry, entry 1 for id 47 and
          // entry 0 for id 48, and then pops.
          TournamentManager.GetInstance().bp_[1].powerP_[0] = 0;
          return Pop();
        } else if (soundId == 48) {
          TournamentManager.GetInstance().bp_[0].powerP_[0] = 0;
          return Pop();
        }
      }
    } else if (this.type_ == 0) {
      // Text pager. The confirm input shows the rest of the current page at once if it is still
      // being revealed, or moves to the next page if it is complete.
      this.textLay_.Frame();
      if (this.canvas_.CheckKeyPulse(1048576) || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64))) {
        if (this.textLay_.IsEnd()) {
          this.textIdx_++;
          if (this.textIdx_ < this.textAry_.Length) {
            this.textLay_.SetText(this.textAry_[this.textIdx_]);
          } else {
            if (this.nextIndex_ == -1) {
              return formMan.Pop();
            }
            // When the pages run out, nextIndex_ -1 closes the form; otherwise the talk at
            // nextIndex_ is loaded, with talkArg_ substituted. It is split on tabs: field 1
            // becomes the next index and fields 2 onward become pages, so "a\t5\tX\tY" gives
            // nextIndex_ 5 and pages {X, Y}.
            String t = main.AppData.talks_[this.nextIndex_];
            if (this.talkArg_ != null) {
              t = StringUtil.Replace(t, this.talkArg_);
            }
            String[] texts = StringUtil.Split(t, "\t");
            this.nextIndex_ = JInteger.ParseInt(texts[1]);
            this.textAry_ = new String[texts.Length - 2];
            JSystem.Arraycopy(texts, 2, this.textAry_, 0, texts.Length - 2);
            this.textIdx_ = 0;
            this.textLay_.SetText(this.textAry_[this.textIdx_]);
          }
        } else {
          this.textLay_.Flush();
        }
      }
    } else if(this.type_ == 8) {
      int evId;
      // page_ picks which entry of eventIds_ this display shows.
      evId = this.eventIds_[this.page_];

      // frame_ passes 1 only once after it is reset, so the jingle for event 0 or 1 starts a
      // single time.
      if (this.frame_ == 1) {
        if (evId == 0) {
          this.apdat_.PlayJingle(7);
        } else if (evId == 1) {
          this.apdat_.PlayJingle(9);
        }
      }

      if (this.canvas_.CheckKeyPulse(1048576)
          || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64))) {
        // Confirm before frame 40 skips ahead to frame 40, and confirm from frame 40 on closes the
        // form.
        if (this.frame_ < 40) {
          this.frame_ = 40;
        } else if (this.frame_ >= 40) {
          formMan.Pop();
        }
      } else if (apdat_.IsPushSoftLabel(3)) {
        formMan.Pop();
      }
    } else if(this.type_ == 9) {  
      // frame_ was already incremented at the top of the frame and is stepped again here, kept
      // below 20.
      this.frame_ = (this.frame_ + 1) % 20;
      if (this.canvas_.CheckKeyRepeat(131072)) {
        this.select_ = (this.select_ - 1 + CONFIG_NAMES.Length) % CONFIG_NAMES.Length;
      }
      if (this.canvas_.CheckKeyRepeat(524288)) {
        this.select_ = (this.select_ + 1) % CONFIG_NAMES.Length;
      }

      // Reversed settings are flipped between 0 and 1 for editing and flipped back before storing.
      // A stored 1 edits as 0; stepping it with a maximum of 2 gives 1, which is stored as 0.
      int v = this.GetTouchValue(CONFIG_VALUES[this.select_], 0);
      if (CONFIG_VALUE_REVERSE[this.select_]) {
        v = (v + 1) % 2;
      }
      int v0 = v;
      // The speed setting can only be changed while sysSave_.ints[9] is non-zero.
      if (this.select_ != CONFIG_SPEED || this.apdat_.sysSave_.ints[9] != 0) {
        if (this.canvas_.CheckKeyRepeat(65536)) {
          // Values wrap within 0 to CONFIG_VALUE_MAX - 1, and adding the maximum keeps the
          // decrement non-negative.
          v = (v - 1 + CONFIG_VALUE_MAX[this.select_]) % CONFIG_VALUE_MAX[this.select_];
        }
        if (this.canvas_.CheckKeyRepeat(262144)) {
          v = (v + 1) % CONFIG_VALUE_MAX[this.select_];
        }
      }
      // The value is written back only when a key actually changed it.
      if (v0 != v) {
        if (CONFIG_VALUE_REVERSE[this.select_]) {
          v = (v + 1) % 2;
        }
        this.SetTouchValue(CONFIG_VALUES[this.select_], v);
      }

      if (this.apdat_.IsPushSoftLabel(3)) {
        // Closing saves the system settings. A failed save is only logged, when Config.PRINT is
        // set, and the form still pops.
        try {
          this.apdat_.SaveSystem();
        } catch (System.Exception e) {
          if (Config.PRINT) {
            Log.Info(e);
          }
        }
        return Pop();
      }
    } else if(this.type_ == 10) {
      int pageBack = page_;
      // There is one page more than manual texts, and that last index is never given text. With 5
      // texts, pages run 0 to 5 and page 5 leaves the text layer unchanged.
      int pageMax = apdat_.manualTexts_.Length + 1;

      if (this.canvas_.CheckKeyPulse(1048576) || this.canvas_.CheckKeyRepeat(262144)) {
        this.page_ = (this.page_ + 1) % pageMax;
      }

      if(this.canvas_.CheckKeyRepeat(65536)) {
        this.page_ = (this.page_ - 1 + pageMax) % pageMax;
      }

      // Text is reset and shown in full only when the page actually changed.
      if (pageBack != this.page_ && this.page_ != pageMax - 1) {
        this.textLay_.SetText(this.apdat_.manualTexts_[this.page_]);
        this.textLay_.Flush();
      }

      if (this.apdat_.IsPushSoftLabel(3, 1048576)) {
        return formMan.Pop();
      }
    } else if (this.type_ == 11) {
      // The save runs on the second update, not the first, and state 2 then waits for the close
      // input.
      if (this.saveState_ == 0) {
        this.saveState_ = 1;
      } else if (this.saveState_ == 1) {
        try {
          this.apdat_.SaveGame(false);
          this.text_ = MyFormBase.LT("ゲームセーブ完了");
        } catch (System.Exception e) {
          if (Config.PRINT) {
            Log.Info(e);
          }
          // A failure message carrying saveLine_ and the exception is appended to the error log in
          // sysSave_.strs[10], and the system save is then attempted with its own failure ignored.
          this.text_ = MyFormBase.LT("セーブに失敗しました【<0>】<1>", this.apdat_.saveLine_ + "\t" + e);
          this.apdat_.sysSave_.strs[10] += e.ToString() + ":" + this.text_;
          // The log keeps only its last 1024 characters: at length 1100 it keeps the text from
          // position 76 on.
          if (StringEx.Length(this.apdat_.sysSave_.strs[10]) > 1024) {
            this.apdat_.sysSave_.strs[10] = StringEx.SubstringJ(this.apdat_.sysSave_.strs[10],
                StringEx.Length(this.apdat_.sysSave_.strs[10]) - 1024);
          }
          try {
            this.apdat_.SaveSystem();
          } catch (System.Exception) {
          }
        }
        this.saveState_ = 2;
      } else if (this.saveState_ == 2) {
        if (this.apdat_.IsPushSoftLabel(3, 1048576)) {
          return formMan.Pop();
        }
      }
    } else if (this.type_ == 12) {
      this.frame_ = (this.frame_ + 1) % 20;
      if(this.canvas_.CheckKeyRepeat(65536)) {
        // Left and right keys page with wrap-around, while confirm below moves forward without
        // wrapping and closes the form past the last page.
        this.page_ = (this.page_ - 1 + this.pagesNum_) % this.pagesNum_;
      }
      if(this.canvas_.CheckKeyRepeat(262144)) {
        this.page_ = (this.page_ + 1 + this.pagesNum_) % this.pagesNum_;
      }

      if (this.canvas_.CheckKeyPulse(1048576)
          || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64))) {
        this.page_++;
        if (this.page_ >= this.pagesNum_) {
          return formMan.Pop();
        }
      }
      if (this.apdat_.IsPushSoftLabel(3)) {
        return formMan.Pop();
      }
    } else if (this.type_ == 13) {
      // Timed form: with value1_ = 30 it pops on the 30th update.
      this.value1_--;

      if (this.value1_ <= 0) {
        return formMan.Pop();
      }
    } else if (this.type_ == 14) {
      Update_clearPoint();
    } else if (this.type_ == 19) {
      this.formMan_.DrawAllForms();

      // Input is ignored until frame_ passes 3, so a key held from the previous form cannot close
      // this one straight away.
      if (frame_ > 3) {
        if (canvas_.CheckKeyPulse(1048576)
            || (Config.DEBUG_CMD && canvas_.CheckKeyState(64))) {
          return Pop();
        } else if (apdat_.IsPushSoftLabel(3)) {
          return Pop();
        }
      }
    } else if (this.type_ == 20) {
      formMan_.DrawAllForms();

      // typ -99 marks a selection beyond the list. Negative entries -1 and -2 are special build
      // actions, and values of 0 or more index gameDataList_.
      int typ = -99;
      if (select_ < buildList_[page_].Size()) {
        typ = ((JInteger)buildList_[page_].ElementAt(select_)).IntValue();
      }

      int mode = 0;
      if (typ >= 0) {
        GameData appGd = (GameData)udat_.gameDataList_.ElementAt(typ);
        BaseGameData appBd = appGd.GetBaseGameData();
        mode = 1;
      }
      // Soft label 21 is offered only when the selection refers to real game data.
      if (mode == 0) {
        SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[3], null, null);
      } else if (mode == 1) {
        SetSoftLabel(main.AppData.softLabels_[21], main.AppData.softLabels_[3], null, null);
      }

      int FRAME_MAX = 3;
      // Selections form two columns: keys 131072 and 524288 move a whole row of 2. Keys 65536 and
      // 262144 first move within the row and then change to the previous or next of 3 pages.
      if (frame_ >= FRAME_MAX) {
        int pageBack = this.page_;
        int pageMax = this.buildList_[this.page_].Size();

        if (canvas_.CheckKeyRepeat(131072)) {
          select_ = (select_ - 2 + pageMax) % pageMax;
        }
        if (canvas_.CheckKeyRepeat(524288)) {
          select_ = (select_ + 2) % pageMax;
        }
        if (canvas_.CheckKeyRepeat(65536)) {
          if (select_ % 2 == 1) {       // 右にいたら左へ
            select_--;
          } else {
            page_ = (page_ + -1 + 3) % 3;
          }
        }
        if (canvas_.CheckKeyRepeat(262144)) {
          if (select_ % 2 == 0) {       // 左にいたら右へ
            select_++;
          } else {
            page_ = (page_ + 1 + 3) % 3;
          }
        }
        // On a page change the selection resets to 0, or to 1 when key 65536 caused it. So leaving
        // from select_ 2 lands on select_ 1 of the other page.
        if (pageBack != page_) {
          scrollValue_ = 0;
          select_ = 0;
          if (canvas_.CheckKeyRepeat(65536)) {
            select_ = 1;
          }
        }
        int listNum = 3;
        // scrollValue_ keeps row select_ / 2 inside a 3-row window. With select_ = 7 (row 3) and
        // scroll 0, 0 + 3 <= 3 sets scroll to 1.
        if (scrollValue_ > select_ / 2) {
          scrollValue_ = select_ / 2;
        }
        if (scrollValue_ + listNum <= select_ / 2) {
          scrollValue_ = select_ / 2 - listNum + 1;
        }

        if (canvas_.CheckKeyPulse(1048576) && typ != -99) {
          if (select_ < buildList_[this.page_].Size()) {
            int mustMoney = 0;
            // Entry -2 costs 300 and entry -1 is free. If money in save_.lngs[0] is short, event 7
            // runs and nothing is built.
            if (typ == -1) {
              mustMoney = 0;
            } else if (typ == -2) {
              mustMoney = 300;
            }

            if (mustMoney > 0 && mustMoney > apdat_.save_.lngs[0]) {
              apdat_.ExecEvent(7, null, null);
              return false;
            }

            udat_.RefreshNewGameData();
            // Entry -1 sets build mode 3 and switches to the game form. Entry -2 sets mode 6 and
            // refreshes what can be built first, and a game-data entry goes through
            // Proc_changeBuildState.
            if (typ == -1) {
              BaseGameData.ChangeTBMode(3);
              apdat_.frmGame_.ChangeState(1);
              formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
              apdat_.frmGame_.SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[GameForm.softLabels_[1][1]], null, null); // buildsoftlabel
            } else if (typ == -2) {
              BaseGameData.ChangeTBMode(6);
              apdat_.frmGame_.Update_buildable();
              apdat_.frmGame_.ChangeState(1);
              formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
            } else {
              GameData appGd = (GameData)udat_.gameDataList_.ElementAt(typ);
              Proc_changeBuildState(appGd, typ);
            }
          }
        } else if (apdat_.IsPushSoftLabel(3)) {
          udat_.RefreshNewGameData();
          Pop();
        } else if (apdat_.IsPushSoftLabel(21) && typ >= 0) {
          // Opens the info form for the selected game data in confirm mode.
          GameData bGd = (GameData)udat_.gameDataList_.ElementAt(typ);
          BaseGameData bBd = bGd.GetBaseGameData();
          SubForm sf = new SubForm(TYPE_TENANT_INFO_NEWVER);
          sf.gameData_ = bGd;
          sf.baseGameData_ = bBd;
          sf.isConfirm_ = true;
          Push(sf);
        }
      }
    } else if (this.type_ == 21) {
      // Page 0 is a two-way choice, and page 1 plays the recycle animation timed by ANIME_RECYCLE.
      if (this.page_ == 0) {
        if (canvas_.CheckKeyRepeat(65536)) {
          this.select_ = (this.select_ - 1 + 2) % 2;
        }
        if(canvas_.CheckKeyRepeat(262144)) {
          this.select_ = (this.select_ + 1) % 2;
        }
      } else if (this.page_ == 1) {
        // Each sound and effect fires on the frame just after its mark, so it plays once as frame_
        // passes that point.
        if (this.frame_ == ANIME_RECYCLE[0] + 1) {
          this.apdat_.PlaySe(23);
        } else if (this.frame_ == ANIME_RECYCLE[1] + 1) {
          GameData appGd = this.gameData_;
          BaseGameData appBd = appGd.GetBaseGameData();
          int val = appGd.GetGameRecycleGenrePoint(false);
          this.AddEffectVStop(23, 72, 109, 0, 6, appBd.icon_,
              val, 9);
          this.apdat_.PlaySe(24);
        }
      }

      if (this.canvas_.CheckKeyPulse(1048576)
          || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64))) {
        // On page 0, choice 0 starts the animation and choice 1 cancels with result 1.
        if (this.page_ == 0) {
          if (this.select_ == 0) {
            this.page_ = 1;
            this.frame_ = 0;
          } else {
            this.result_ = 1;
            return Pop();
          }
        } else if (this.frame_ < ANIME_RECYCLE[0]) {
          this.frame_ = ANIME_RECYCLE[0];
        } else if (this.frame_ < ANIME_RECYCLE[1]) {
          this.frame_ = ANIME_RECYCLE[1];
        } else if (this.frame_ < ANIME_RECYCLE[2]) {
          this.frame_ = ANIME_RECYCLE[2];
        } else if (this.frame_ < ANIME_RECYCLE[ANIME_RECYCLE.Length - 1]) {
          this.frame_ = ANIME_RECYCLE[ANIME_RECYCLE.Length - 1];
        } else {
          GameData appGd = this.gameData_;
          BaseGameData appBd = appGd.GetBaseGameData();

          int val = appGd.GetGameRecycleGenrePoint(false);
          // The recycle point is added to data parameter 0 before the game data is removed.
          appBd.AddDataParam(0, val);

          // Every machine whose game data has the same uid is destroyed, and its map chip is
          // looked up with the second address element as the first index.
          for (int i = udat_.gameMachineList_.Size() - 1; i >= 0; i--) {
            GameMachine appGm = (GameMachine)udat_.gameMachineList_.ElementAt(i);
            GameData apiGd = appGm.GetGameData();
            if (apiGd.uid_ == appGd.uid_) {
              int[] baseAddr = appGm.baseAddress_;
              Mapchip mc = this.apdat_.mapchip_[baseAddr[1]][baseAddr[0]];
              this.apdat_.frmGame_.DestructGameMachine(baseAddr, apiGd, mc,
                  true);
            }
          }
          this.udat_.RemoveGameData(appGd);
          // result_ 0 reports a completed recycle, and 1 reports cancel.
          this.result_ = 0;
          return Pop();
        }
      } else if (apdat_.IsPushSoftLabel(3)) {
        this.result_ = 1;
        return Pop();
      }
    } else if (this.type_ == 22) {
      // Four pages with wrap-around, and either confirm or soft label 3 closes the form.
      int pageSize = 4;
      if (this.canvas_.CheckKeyRepeat(65536)) {
        this.page_ = (this.page_ - 1 + pageSize) % pageSize;
      }
      if (this.canvas_.CheckKeyRepeat(262144)) {
        this.page_ = (this.page_ + 1) % pageSize;
      }

      if (this.canvas_.CheckKeyPulse(1048576)
          || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64))) {
        if (this.page_ == 0) {
          this.Pop();
        } else {
          this.Pop();
        }
      } else if (apdat_.IsPushSoftLabel(3)) {
        return Pop();
      }
    } else if (this.type_ == 23) {
      Update_guestSelectCommon(23);
    } else if (this.type_ == 34) {
      Update_guestSelectCommon(34);
    } else if (this.type_ == 35) {

      if (this.canvas_.CheckKeyPulse(1048576) || (Config.DEBUG_CMD && this.canvas_.CheckKeyState(64))) {    // ok
        this.Pop();
      } else if (apdat_.IsPushSoftLabel(3)) {
        this.Pop();
      }
    } else if (this.type_ == 36) {
      Update_tmSelectCommon(36);
    } else if (this.type_ == 37) {
      Update_eventCommon(37);
    } else {
      // Any type without a branch here is handled by Update2, whose result is returned.
      return Update2();
    }

    // Branches that reach the end without returning report true.
    return true;
  }

}
}

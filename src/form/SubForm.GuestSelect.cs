/*
 * Per-frame input handling for a selectable guest list shown by a SubForm, with behaviour chosen
 * by the form's type. After a pushed child form or dialog has been popped, it first resumes the
 * pending work. For a child form that means rebuilding the list and maybe moving the cursor. For a
 * confirmation dialog it charges the join cost, records the chosen guest and tournament in user
 * data, and replaces this form with a new SubForm. It then wraps select_ with up/down, keeps
 * scrollValue_ so select_ stays within the NS_NUM visible rows, and cycles page_ with left/right.
 * Last, it dispatches OK and soft-label presses by type. ary1 holds JInteger indices for types 45
 * and TYPE_GAMEROOM2_SELE_GUEST, and GuestData objects in the other branches that read it.
 */
namespace form {
using System.Linq;
using data;
using game;
using bririlin.common.cfg;
using bririlin.unity.util;
using java.lang;
using java.util;
using String = System.String;

public partial class SubForm: MyFormBase {

    /// <summary>
    /// Runs once per frame with the form's type. subForm_ and dialog_ being non-null marks that a
    /// child was pushed, so its result is handled on the first update after it is popped.
    /// </summary>
    public void Update_guestSelectCommon(int type) {
        if (type == 45 || type == SubForm.TYPE_GAMEROOM2_SELE_GUEST) {
            //subForm_が選択されている為、Popされたら続きの処理
            if (subForm_ != null) {
                // The list is rebuilt before the child's result is read, so the cursor adjustments
                // below work on the new contents.
                Init_guestSelectCommon(type);
                // A result_ of 0 moves the cursor down one row. The two checks then clamp
                // scrolling: with NS_NUM 5 and scrollValue_ 0, select_ 5 gives scrollValue_ 1.
                if (subForm_.result_ == 0) { //メンバー固定解除時の確認ではい
                    select_++;
                    // カーソルが一番下からひとつ前ならば、スクロール
                    if (scrollValue_ > select_) {
                        scrollValue_ = select_;
                    }
                    if (scrollValue_ + NS_NUM <= select_) {
                        scrollValue_ = select_ - NS_NUM + 1;
                    }
                }
                // Clearing subForm_ makes this resume step run only once per pushed child.
                subForm_ = null;
            }
        } else if (type == 34) {
            //dialog_が選択されている為、Popされたら続きの処理
            if (dialog_ != null) {
                // Any other dialog result just discards the dialog, with no charge.
                if (dialog_.result_ == 0) {
                    TMData tmData = tmData_;
                    int joinCost = tmData.joinCost_;
                    // If ChPayMoney returns false, the dialog is dropped, event 7 runs and no user
                    // data is changed.
                    if (!apdat_.ChPayMoney(joinCost)) {
                        dialog_ = null;
                        apdat_.ExecEvent(7, null, null);
                        return;
                    } else {
                        // The money is deducted before any tournament state is written below.
                        apdat_.SubMoney(joinCost, 4);
                      if(tmData_ == null) {
                      Log.Info( "■SubForm.java update_guestSelect() ch1-1 TMData == null");
                      }
                        if(tmData.type_ == 1) { // 交流戦
                        udat_.isTmJoin_exhibitionMatch_ = true;
                      }
                      // tHold_ and tm_ both record the tournament id. The index counters are reset
                      // to 0, and the month is stored one lower, so GetTmMonth() 4 is stored as 3.
                      udat_.tHold_[UserData.THOLD_TM_MAKER] = tmData.id_;
                      udat_.tHold_[UserData.THOLD_TM_TMINDEX] = 0;
                      udat_.tHold_[UserData.THOLD_TM_MONTH] = tmData.GetTmMonth() - 1;
                      udat_.tm_[UserData.TM_MAKER] = tmData.id_;
                      udat_.tm_[UserData.TM_MAKER + 1] = 0;
                      
                      // チーム驚異度設定
                      if(tmData.tm_[TMData.TM_TROPHY] == TMData.TROPHY_04_GOLD) {
                      tmData.ChangeTrophy(TMData.TROPHY_01_NONE);
                      }

                        // tHoldList_ is emptied so it holds exactly the one guest chosen here.
                        if(udat_.tHoldList_.Size() > 0) {
                            udat_.tHoldList_.RemoveAllElements();
                        }
                        GuestData guestData = (GuestData)ary1.ElementAt(select_);
                        udat_.tHoldList_.AddElement(guestData);
                        // The event id is offset by the guest's tmJoinCommentId_, so 2 gives event
                        // 78. The returned form is tagged with the guest's id.
                        SubForm subForm = apdat_.ExecEvent(76 + guestData.tmJoinCommentId_, null, null);
                        subForm.humanCharaType_ = 1;
                        subForm.humanCharaIndex_ = guestData.id_;

                        // The chosen guest's tournament info is set to the holiday state with a
                        // week count of 0.
                        guestData.tmInfo_[GuestData.TMINFOIDX_STATE] = GuestData.TMINFOSTATE_HOLIDAY;
                        guestData.tmInfo_[GuestData.TMINFOIDX_WEEKNUM] = 0;

                        TournamentManager.GetInstance().fromStartForm_ = 1;
                        udat_.Init_tm();
                        //TM参加画面
                        SubForm debutTmSelectForm = new SubForm(38);
                        // The next form is pushed before this one pops itself. The return stops
                        // further input handling on a form that is leaving.
                        apdat_.Push(debutTmSelectForm);
                        this.Pop();
                        return;
                    }
                } else {
                    dialog_ = null;
                }
            }
        }

        // Up/down wrap around the list: select_ 0 with UP and size 6 becomes 5.
        int size = ary1.Size();
        if (canvas_.CheckKeyRepeat(bririlin.unity.ui.Canvas.K_UP)) {
            select_ = (select_ - 1 + size) % size;
        }
        if (canvas_.CheckKeyRepeat(bririlin.unity.ui.Canvas.K_DOWN)) {
            select_ = (select_ + 1) % size;
        }
        // This is the same scroll clamp as in the resume path, applied after every cursor move.
        int eachPageShowNum = NS_NUM;
        // カーソルが一番下からひとつ前ならば、スクロール
        if (scrollValue_ > select_) {
            scrollValue_ = select_;
        }
        if (scrollValue_ + eachPageShowNum <= select_) {
            scrollValue_ = select_ - eachPageShowNum + 1;
        }

        // pageSize is how many pages left/right cycle through. Types not listed keep the default
        // of 2.
        int pageSize = 2;
        if (type == 34) {
            pageSize = 3;
        } else if (type == TYPE_GAMEROOM2_FINISH_BONUS) {
            pageSize = 2;
        } else if (type == 45 || type == 46 || type == 23) {
            pageSize = 4;
        } else if (type == TYPE_GAMEROOM2_SELE_GUEST || type == TYPE_GAMEROOM2_SELE_GUESTADD) {
            pageSize = 4;
        } else if (type == TYPE_CHARA_INFO_GOODFRIEND_LIST) {
            pageSize = 1;
        } else if (type == TYPE_DEVEL_NV_SELE_DEVELOPER) {
            pageSize = 1;
        }

        // page_ wraps as well: page_ 0 with LEFT and pageSize 3 becomes 2.
        if (canvas_.CheckKeyRepeat(bririlin.unity.ui.Canvas.K_LEFT)) {
            page_ = (page_ - 1 + pageSize) % pageSize;
        }
        if (canvas_.CheckKeyRepeat(bririlin.unity.ui.Canvas.K_RIGHT)) {
            page_ = (page_ + 1) % pageSize;
        }

        // A pulse of OK confirms the row. When Config.DEBUG_CMD is set, CheckKeyState(64) also
        // does.
        if (canvas_.CheckKeyPulse(bririlin.unity.ui.Canvas.K_OK) ||
            (Config.DEBUG_CMD && canvas_.CheckKeyState(64))) {
            if (type == 45 || type == TYPE_GAMEROOM2_SELE_GUEST) {
                // In these types, -1 and -2 are special rows: -1 opens the add form and -2
                // shuffles. Other values are guest indices.
                int index = ((JInteger)ary1.ElementAt(select_)).IntValue();
                if (index == -1) {
                    // Adding is refused with event 92 once activityCapList_ holds 7 or more
                    // entries.
                    if (udat_.activityCapList_.Size() >= 7) {
                        apdat_.ExecEvent(92, null, null);
                        return;
                    } else {
                        if (type == 45) {
                            subForm_ = new SubForm(46);
                        } else if (type == TYPE_GAMEROOM2_SELE_GUEST) {
                            subForm_ = new SubForm(TYPE_GAMEROOM2_SELE_GUESTADD);
                        }
                        // Storing the child in subForm_ lets the resume branch above rebuild this
                        // list after the child pops.
                        Push(subForm_);
                    }
                } else if (index == -2) {
                    // After a shuffle the list is rebuilt and the cursor and scroll go back to the
                    // top, because old positions no longer match.
                    Proc_activityCapListSuffle();
                    Init_guestSelectCommon(type);
                    select_ = 0;
                    scrollValue_ = 0;
                }
            }else if(type == 46 || type == TYPE_GAMEROOM2_SELE_GUESTADD) {
                GuestData selectGuestData = (GuestData)ary1.ElementAt(select_);
                // The chosen guest is appended to activityCapList_. result_ 0 then tells the
                // parent form's resume step to advance its cursor.
                udat_.activityCapList_.AddElement(selectGuestData);

                //補欠試験をウェイトに追加
                int rand = GameUtil.Random(2);
                int eventNum = 0;
                // When GameUtil.Random(2) returns 0 the generic event is used; otherwise the event
                // follows gender_, so the id is 111, 112 or 113.
                if(rand == 0) {
                    eventNum = 0; // 汎用
                } else if(selectGuestData.gender_ == 0) {
                    eventNum = 1; // 男
                } else {
                    eventNum = 2; // 女
                }
                SubForm subForm = apdat_.ExecEvent(111 + eventNum, null, null);
                subForm.humanCharaType_ = 1;
                subForm.humanCharaIndex_ = selectGuestData.id_;
                result_ = 0;
                Pop();
                return;
            }else if(type == 34) {
                GuestData guestData = (GuestData)ary1.ElementAt(select_);
                // A resting guest gets event 149 plus GameUtil.Random(5), then event 154 carrying
                // the guest's name.
                if(guestData.IsTmHoliday()) {
                    //休養中
                    SubForm subForm = apdat_.ExecEvent(149 + GameUtil.Random(5), null, null);
                    subForm.humanCharaType_ = 1;
                    subForm.humanCharaIndex_ = guestData.id_;
                    apdat_.ExecEvent(154, guestData.name_, null);
                } else if(!tmData_.IsEntryAble(guestData)) {
                    // This builds the entry-rule text. For generation rules, every name is joined
                    // with the localized separator, so two values give "A、B". For other rules,
                    // only the first value's gender string is used.
                    String generationData = String.Empty;
                    if(tmData_.entry_value_.Length == 1) {
                        generationData = tmData_.entry_type_ == TMData.ENTRYTYPE_GENERATION ? apdat_.generationData_[tmData_.entry_value_[0]].name_ : GuestData.GENDER_STR2[tmData_.entry_value_[0]];
                    } else {
                        if(tmData_.entry_type_ == TMData.ENTRYTYPE_GENERATION) {
                            generationData = string.Empty;
                            for(int i = 0; i < tmData_.entry_value_.Length; i++) {
                                generationData += apdat_.generationData_[tmData_.entry_value_[i]].name_;
                                if(i != tmData_.entry_value_.Length - 1) {
                                    generationData += MyFormBase.LT("、");
                                }
                            }
                        } else {
                            generationData = GuestData.GENDER_STR2[tmData_.entry_value_[0]];
                        }
                    }
                    // The tournament name and the rule text are joined by a tab for event 129.
                    apdat_.ExecEvent(129, tmData_.name_ + "\t" + generationData, null);
                } else {
                    // The two button labels are tab-separated. Keeping the dialog in dialog_ makes
                    // the resume branch handle the choice once it pops.
                    dialog_ = MakeDialog(MyFormBase.LT("<0>選手で<br>出場します!", guestData.name_),
                        MyFormBase.LT("出場する\t考え直す"));
                    Push(dialog_);
                }
            } else if (type == TYPE_CHARA_INFO_GOODFRIEND_LIST) {
                Pop();
                return;
            } else if (type == TYPE_CLERK_MANAGE) {
                GuestData selectGuestData = (GuestData)ary1.ElementAt(select_);
                SubForm subForm = new SubForm(TYPE_CLERK_INFO2);
                subForm.guestData_ = selectGuestData;
                subForm.charaInfoChase_ = CHARAINFO_CHASE_OK;	// 店員一覧からは解雇・追跡ができる
                Push(subForm);

            } else if (type == TYPE_GAMEROOM2_FINISH_BONUS) {
                // This uses the same BGM and one-time event as the cancel path below.
                apdat_.PlayBgmMain();
                if(!apdat_.CheckAlreadyEvent(main.AppData.EVENTIDX_THE_SECOND_DEBUT_REAL_FIRST_LINE)) {
                    // 一巡目補欠試験終了した後のつぶやき(２人目でるまで)
                    apdat_.ExecEvent(main.AppData.EVENTIDX_THE_SECOND_DEBUT_REAL_FIRST_LINE, null, null);
                }

                Pop();
                return;
            } else if(type == 23) {
                GuestData guestData = (GuestData)ary1.ElementAt(select_);
                SubForm subForm = new SubForm(80);
                subForm.guestData_ = guestData;
                Push(subForm);
            } else if(type == TYPE_DEVEL_NV_SELE_DEVELOPER) {
                GuestData guestData = (GuestData)ary1.ElementAt(select_);
                // The chosen guest's id is stored as the developer, and the form closes.
                udat_.develParam_[UserData.DEVELPARAM_DEVELOPER] = guestData.id_;
                Pop();
                return;
            }
        } else {
            // On cancel, RefreshNewGuest runs for every type before the form pops.
            if(apdat_.IsPushSoftLabel(3)) { // ×ボタン
                //gs新人
                udat_.RefreshNewGuest();

                if (type == TYPE_GAMEROOM2_FINISH_BONUS) {
                    apdat_.PlayBgmMain();
                    if(!apdat_.CheckAlreadyEvent(main.AppData.EVENTIDX_THE_SECOND_DEBUT_REAL_FIRST_LINE)) {
                        // 一巡目補欠試験終了した後のつぶやき(２人目でるまで)
                        apdat_.ExecEvent(main.AppData.EVENTIDX_THE_SECOND_DEBUT_REAL_FIRST_LINE, null, null);
                    }
                }

                Pop();
            } else if(apdat_.IsPushSoftLabel(19)) { // Select
                //補欠の削除
                if(type == 45 || type == TYPE_GAMEROOM2_SELE_GUEST) {
                    int index = ((JInteger)ary1.ElementAt(select_)).IntValue();
                    // Only real guest indices are removed; the -1 and -2 rows are ignored.
                    // Rebuilding drops the guest from ary1.
                    if(index != -1 && index != -2) {
                        GuestData guestData = apdat_.guestData_[index];
                        udat_.activityCapList_.RemoveElement(guestData);
                        Init_guestSelectCommon(type);
                    }
                }
            } else if(apdat_.IsPushSoftLabel(21)) { // Info
                if(type == 46 || type == TYPE_GAMEROOM2_SELE_GUESTADD) {
                    //noteList
                    GuestData guestData = (GuestData)ary1.ElementAt(select_);
                    // This opens the same info form as type 23's OK action, with isConfirm_ set.
                    SubForm subForm = new SubForm(80);
                    subForm.guestData_ = guestData;
                    subForm.isConfirm_ = true;
                    Push(subForm);
                }
            } else if(apdat_.IsPushSoftLabel(49)) {
                // Soft label 49 pushes form 35 with the current tmData_ for any type.
                SubForm subForm = new SubForm(35);
                subForm.tmData_ = tmData_;
                Push(subForm);
            }
        }

    }
}
}

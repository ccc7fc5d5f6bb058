/*
 * Draws the debug screen's current page, chosen by state_ from 0 to 17; any other value draws
 * nothing. Each page builds a table of label/value string pairs from debug fields, game data and
 * static settings. It draws the table in white and puts a "○" beside the row whose index equals
 * select_. Several pages then draw a preview scene: they call ClearZSortObjects, then a Draw_*
 * helper, then DrawZSortObjects, and some also call DrawEffect. The method reads shared fields
 * from apdat_, udat_ and static classes, and it writes only ch_ga_allNum.
 */
namespace form {
    using bririlin.unity;
    using bririlin.unity.ui;
    using bririlin.unity.m3d4.util3d;
    using main;
    using game;
    using data;

    public partial class DebugForm:MyFormBase {

        //以下レンダリング時に実行される処理。

        public void Draw_param(Graphics g) {
            
            // Page 0 covers sound, activity points and one-shot cheats. Row 0 of every page is the
            // page-turn row, which shows the current state_. Each value is built by indexing a
            // table with a ch_* field, so an index outside its table throws while the page is
            // drawing.
            if(state_ == 0){
                // The extension row shows ch_extend+1, so ch_extend 0 appears as ★1.
                // EXTEND_DATA[ch_extend][0] picks the name from EXTENSIONMODE_NAME, and
                // EXTEND_DATA[ch_extend][1] is appended straight after it.
                string[][] list = {
                        new string[]{"<< 次のページへ"+state_+" >> ", "   "},
                        new string[]{"ユーザー操作モード","　　"},
                        new string[]{"BGM_テスト", "" + AppData.SOUND_FILENAME[0][this.ch_bgmIndex]},
                        new string[]{"SE_テスト", "" + AppData.SOUND_FILENAME[1][this.ch_seIndex]},
                        new string[]{"BGM音量", "" + this.ch_bgmVolumeIndex},
                        new string[]{"SE音量", "" + this.ch_seVolumeIndex},
                        new string[]{"活動Pの獲得"+ ch_activityPoint + " (v,s,lv)=(" + udat_.actMeter_[0] + "," + udat_.actMeter_[1] + "," + udat_.actMeter_[2] + ")", ""},
                        new string[]{"ch_仲良しALL", "" + this.on_off[ch_goodFriend]},
                        new string[]{"SHOP_SE", "" + apdat_.shopSeIndex},
                        new string[]{"ポイントＭＡＸ", "" + this.on_off[ch_openPointMax]},
                        new string[]{"ch_ランク達成(決定)", ""},
                        new string[]{"ch_全員ｵｰﾗ(決定)", ""},
                        new string[]{"ch_全ｹﾞｰﾑ機世代人気MAX(決定)", ""},
                        new string[]{"ch_拡張(決定)",  "★" + (ch_extend+1)
                            + " : " + UserData.EXTENSIONMODE_NAME[ UserData.EXTEND_DATA[ch_extend][0] ] 
                            + UserData.EXTEND_DATA[ch_extend][1]},
                        new string[]{"ch_MAX(決定)", ""},
                };
                // The colour is set once before the loop, so every label, value and marker drawn
                // after it is white.
                g.SetColor( Graphics.GetColorOfRGB(255,255,255) );
                // Every page repeats this same layout loop. Row i is drawn at y = 10 + i*14, so
                // row 3 lands at y = 52. Labels go at x = 20, values at x = 120 and the marker at
                // x = 5. If select_ is outside 0..list.Length-1, no marker is drawn. Because the
                // loop is copied into each page, a layout change must be made in every copy.
                for( int i=0; i<list.Length; i++ ){
                    g.DrawString( list[i][0], 20, 10+i*14 );
                    g.DrawString( list[i][1], 120, 10+i*14 );
                    if( this.select_ == i ){
                        g.DrawString( "○", 5, 10+i*14 );
                    }
                }
                
            }
            else if (state_ == 1) {
                // human歩行データ
                int[] haveObjPos = null;
                // A HUMAN_HAVEOBJ value of 1 takes the held-object offset from the medal table and
                // 2 takes it from the prize table. Both tables are indexed by facing and animation
                // frame. Any other value leaves haveObjPos null, and the haveObj_x and haveObj_y
                // rows then show empty text.
                if (HUMAN_HAVEOBJ[this.human_haveObjIndex] == 1) {
                    haveObjPos = Human.HAVEOBJ_POS_MEDAL[this.human_direct][this.human_animeIndex];
                } else if (HUMAN_HAVEOBJ[this.human_haveObjIndex] == 2) {
                    haveObjPos = Human.HAVEOBJ_POS_PRIZE[this.human_direct][this.human_animeIndex];
                }
                // The two face offsets are copied from face_off_sit, using the same facing and
                // frame indices as the held-object lookup.
                int[] face_off = new int[2];
                face_off[0] = Human.face_off_sit[this.human_direct][this.human_animeIndex][0];
                face_off[1] = Human.face_off_sit[this.human_direct][this.human_animeIndex][1];

                // name_ comes from guestData_ indexed by human_dataId. The seb row goes through
                // SEB_NAME, and the on/off rows go through on_off. Each of these lookups needs its
                // index in range.
                string[][] list = {
                        new string[]{"<< 次のページへ"+state_+" >> ", "   "},
                        new string[]{"name", "　　" + apdat_.guestData_[this.human_dataId].name_},
                        new string[]{"direct", "　　" + this.human_direct},
                        new string[]{"seb", "　　" + Human.SEB_NAME[this.human_seb]},
                        new string[]{"animeIndex", "　　" + this.human_animeIndex},
                        new string[]{"アニメ", "　　" + this.on_off[this.human_anime]},
                        new string[]{"haveObj", "　　" + HUMAN_HAVEOBJ_STR[this.human_haveObjIndex]},
                        new string[]{"haveObj_x", "　　" + (haveObjPos != null ? "" + haveObjPos[0] : "")},
                        new string[]{"haveObj_y", "　　" + (haveObjPos != null ? "" + haveObjPos[1] : "")},
                        new string[]{"face_off[0]", "　　" + face_off[0]},
                        new string[]{"face_off[1]", "　　" + face_off[1]}
                };
                g.SetColor( Graphics.GetColorOfRGB(255,255,255) );
                for( int i=0; i<list.Length; i++ ){
                    g.DrawString( list[i][0], 20, 10+i*14 );
                    g.DrawString( list[i][1], 120, 10+i*14 );
                    if( this.select_ == i ){
                        g.DrawString( "○", 5, 10+i*14 );
                    }
                }
                // The z-sort list is emptied before Draw_charaAndWeapon runs and drawn afterwards,
                // so this page's preview is drawn within the same call.
                apdat_.ClearZSortObjects();
                Draw_charaAndWeapon(g);
                apdat_.DrawZSortObjects(g,false);
            
                
            }
            else if (state_ == 2) {
                // The action data comes from the character ID and action ID pair. Its attack data
                // supplies atk_range_, whose four elements are shown as ox, oy, w and h.
                ActData ad = ActData.GetActData(this.bririlin_charaId_, this.bririlin_actId_);
                AttackData atkData = ad.GetAttackData();
                // The same bririlin_charaId_ indexes actChara_, and only the character's name is
                // shown in the table.
                ActChara chara = apdat_.actChara_[this.bririlin_charaId_];
                // 空中データ
                string[][] list = {
                    new string[]{"<< 次のページへ"+state_+" >> ", "   "},
                    new string[]{"direct", "　　" + this.bririlin_direct},
                    new string[]{"キャラID", "　　" + chara.name_},
                    new string[]{"animeIndex", "　　" + this.bririlin_animeIndex},
                    new string[]{"アニメ", "　　" + this.on_off[this.bririlin_anime]},
                    new string[]{"当たり表示", "　　" + this.on_off[TournamentManager.DEBUG_DISP_COLLISON]},
                    new string[]{"行動ID", "　　"},
                    new string[]{"atk_ox", "　　" + atkData.atk_range_[0]},
                    new string[]{"atk_oy", "　　" + atkData.atk_range_[1]},
                    new string[]{"atk_w", "　　" + atkData.atk_range_[2]},
                    new string[]{"atk_h", "　　" + atkData.atk_range_[3]}
                };
                g.SetColor( Graphics.GetColorOfRGB(255,255,255) );
                for( int i=0; i<list.Length; i++ ){
                    g.DrawString( list[i][0], 20, 10+i*14 );
                    g.DrawString( list[i][1], 120, 10+i*14 );
                    if( this.select_ == i ){
                        g.DrawString( "○", 5, 10+i*14 );
                    }
                }
                // The same clear, draw, flush order is used, with Draw_bririlin as the helper.
                apdat_.ClearZSortObjects();
                Draw_bririlin(g);
                apdat_.DrawZSortObjects(g,false);
            }
            else if (state_ == 3) {
            
                // On this effect page, only the position-adjust frame row shows a value
                // (ef_index). The other rows are labels with blank values.
                string[][] list = {
                    new string[]{"<< 次のページへ"+state_+" >> ", "   "},
                    new string[]{"ef_魔法をとなえる", "　　"},
                    new string[]{"ef_爆発", "　　" },
                    new string[]{"ef_回復1", "　　"},
                    new string[]{"ef_回復2", "　　"},
                    new string[]{"位置調整のフレーム","　　" + ef_index},
                    new string[]{"回復1のx","　　"},
                    new string[]{"回復1のy","　　"},
                    new string[]{"回復2のx","　　"},
                    new string[]{"回復2のy","　　"},
                };
                g.SetColor( Graphics.GetColorOfRGB(255,255,255) );
                for( int i=0; i<list.Length; i++ ){
                    g.DrawString( list[i][0], 20, 10+i*14 );
                    g.DrawString( list[i][1], 120, 10+i*14 );
                    if( this.select_ == i ){
                        g.DrawString( "○", 5, 10+i*14 );
                    }
                }
                
                // After the z-sorted scene is drawn, DrawEffect runs last, so effects are painted
                // over the characters.
                apdat_.ClearZSortObjects();
                Draw_charaAndWeapon(g);
                apdat_.DrawZSortObjects(g, false);
                apdat_.DrawEffect(g);
            
            }
            else if (state_ == 4) {
                // fance_door
                string[][] list = {
                    new string[]{"<< 次のページへ"+state_+" >> ", "   "},
                    new string[]{"フェンス_seb","　　"+fenceSebIndex},
                };
                g.SetColor( Graphics.GetColorOfRGB(255,255,255) );
                for( int i=0; i<list.Length; i++ ){
                    g.DrawString( list[i][0], 20, 10+i*14 );
                    g.DrawString( list[i][1], 120, 10+i*14 );
                    if( this.select_ == i ){
                        g.DrawString( "○", 5, 10+i*14 );
                    }
                }
                // Nothing is drawn between the clear and the flush here, so the z-sort list stays
                // empty for this call.
                apdat_.ClearZSortObjects();
                
                apdat_.DrawZSortObjects(g, false);
            }
            else if (state_ == 5) {
                // fance_door
                string[][] list = {
                    new string[]{"<< 次のページへ"+state_+" >> ", "   "},
                };
                g.SetColor( Graphics.GetColorOfRGB(255,255,255) );
                for( int i=0; i<list.Length; i++ ){
                    g.DrawString( list[i][0], 20, 10+i*14 );
                    g.DrawString( list[i][1], 120, 10+i*14 );
                    if( this.select_ == i ){
                        g.DrawString( "○", 5, 10+i*14 );
                    }
                }
                // As on page 4, the list is cleared and flushed with nothing drawn in between.
                apdat_.ClearZSortObjects();
                
                apdat_.DrawZSortObjects(g, false);
                
            
            }
            else if (state_ == 6) {

                // 出現制限
                string[][] list = {
                    new string[]{"<< 次のページへ"+state_+" >> ", "   "},
                    new string[]{"出現制限_人","　　" + UserData.HUMAN_MAX},
                    new string[]{"//出現制限_ﾓﾝｽﾀｰ","　　"},
                    new string[]{"//ﾀﾞﾒｰｼﾞ処理","　　"},
                    new string[]{"//ﾉｯｸﾊﾞｯｸ処理_人","　　"},
                    new string[]{"//ﾉｯｸﾊﾞｯｸ処理_ﾓﾝｽﾀｰ","　　"},
                    new string[]{"//出現キャラのリセット","　　"},
                    new string[]{"１対１モード(決定)","　　"},
                    new string[]{"２対２モード(決定)","　　"},
                    new string[]{"//eff_ﾀﾞﾒｰｼﾞﾊﾟﾀｰﾝ","　　"},
                    new string[]{"冒険者のHPを1へ(決定)","　　"},
                };
                // Page 6 draws only its table and no preview. Labels that start with "//" are
                // drawn as plain text.
                g.SetColor( Graphics.GetColorOfRGB(255,255,255) );
                for( int i=0; i<list.Length; i++ ){
                    g.DrawString( list[i][0], 20, 10+i*14 );
                    g.DrawString( list[i][1], 120, 10+i*14 );
                    if( this.select_ == i ){
                        g.DrawString( "○", 5, 10+i*14 );
                    }
                }
            }
            else if (state_ == 7) {
                // 1対1モード
                GuestData gd = this.apdat_.guestData_[this.humanDataIndex];
                // This page has only the page-turn row and the one-versus-one row.
                string[][] list = {
                    new string[]{"<< 次のページへ"+state_+" >> ", "   "},
                    new string[]{"１対１モード(決定or1KEY)","　　"},
                };
                g.SetColor( Graphics.GetColorOfRGB(255,255,255) );
                for( int i=0; i<list.Length; i++ ){
                    g.DrawString( list[i][0], 20, 10+i*14 );
                    g.DrawString( list[i][1], 120, 10+i*14 );
                    if( this.select_ == i ){
                        g.DrawString( "○", 5, 10+i*14 );
                    }
                }
                
            }
            else if (state_ == 8) {
            
                // 待機
                string[][] list = {
                    new string[]{"<< 次のページへ"+state_+" >> ", "   "},
                    new string[]{"魔法(決定)", "　　" },
                    new string[]{"ｴﾌｪｸﾄ(決定)", "　　" },
                };
                // On the standby page, the table is followed by the character preview and then the
                // effects, in the same order as page 3.
                g.SetColor( Graphics.GetColorOfRGB(255,255,255) );
                for( int i=0; i<list.Length; i++ ){
                    g.DrawString( list[i][0], 20, 10+i*14 );
                    g.DrawString( list[i][1], 120, 10+i*14 );
                    if( this.select_ == i ){
                        g.DrawString( "○", 5, 10+i*14 );
                    }
                }
                apdat_.ClearZSortObjects();
                Draw_charaAndWeapon(g);
                apdat_.DrawZSortObjects(g,false);
                apdat_.DrawEffect(g);
            }
            else if (state_ == 9) {
                // The speed is scaled by 10 and truncated to an int so it can be shown with one
                // decimal place. For example, a MOVE_SPEED of 1.25 becomes 12, which is shown as
                // "1.2".
                int moveSpeed = (int)(Human.MOVE_SPEED * 10);
                // 待機
                string[][] list = {
                    new string[]{"<< 次のページへ"+state_+" >> ", "   "},
                    new string[]{"Character.MOVE_SPEED", 
                        "　　" + (moveSpeed / 10) + "." + (moveSpeed % 10) },
                };
                g.SetColor( Graphics.GetColorOfRGB(255,255,255) );
                for( int i=0; i<list.Length; i++ ){
                    g.DrawString( list[i][0], 20, 10+i*14 );
                    g.DrawString( list[i][1], 120, 10+i*14 );
                    if( this.select_ == i ){
                        g.DrawString( "○", 5, 10+i*14 );
                    }
                }
                // SetChMoveData runs after the table is drawn and receives the graphics context
                // and the current MOVE_SPEED.
                SetChMoveData(g, Human.MOVE_SPEED);
            }
            else if (state_ == 10) {
                // オートドア
                int[][] offPos = null;
            
                // オートドア
                if (ch_autoDoorOpen == 0) {
                    // A ch_autoDoorOpen value of 0 selects the closed offset table, and any other
                    // value selects the open one. The same field also indexes on_off for the last
                    // row.
                    offPos = MapchipData.AUTODOOR_OFFPOS_CLOSE;
                } else {
                    offPos = MapchipData.AUTODOOR_OFFPOS_OPEN;
                }
                // The row ch_autoDoorPattern of the chosen table supplies three columns, shown as
                // Px, Py and Depth.
                string[][] list = {
                        new string[]{"<< 次のページへ"+state_+" >> ", "   "},
                        new string[]{"ch_autoDoorPattern", "　　" + ch_autoDoorPattern},
                        new string[]{"ch_autoDoorPx", "　　" + offPos[ch_autoDoorPattern][0]},
                        new string[]{"ch_autoDoorPy", "　　" + offPos[ch_autoDoorPattern][1]},
                        new string[]{"ch_autoDoorDepth", "　　" + offPos[ch_autoDoorPattern][2]},
                        new string[]{"ch_autoDoorOpen", "　　" + on_off[ch_autoDoorOpen]},
                    };
                g.SetColor( Graphics.GetColorOfRGB(255,255,255) );
                for( int i=0; i<list.Length; i++ ){
                    g.DrawString( list[i][0], 20, 10+i*14 );
                    g.DrawString( list[i][1], 120, 10+i*14 );
                    if( this.select_ == i ){
                        g.DrawString( "○", 5, 10+i*14 );
                    }
                }
                // Draw_check_autoDoor is the helper called between the clear and the flush of the
                // z-sort list.
                apdat_.ClearZSortObjects();
                
                Draw_check_autoDoor(g);
                apdat_.DrawZSortObjects(g, false);
            }
            else if (state_ == 11) {
                

                // The mapchip entry selected by cmapchipDataIndex chooses which sprite set to read
                // from resMapChip_.seb.
                MapchipData md = apdat_.mapchipData_[cmapchipDataIndex];
                int mx = 0;
                int my = 0;
                int mx2 = 0;
                int my2 = 0;
                Seb seb = this.apdat_.resMapChip_.seb[md.seb_];
                // The code reads sprites 0 and 1 and adds the ch_dis* offsets to elements 6 and 7
                // of each. Any exception, such as a missing sprite or a short array, is swallowed,
                // and mx, my, mx2 and my2 then stay 0.
                try
                {
                    int[] chara = seb.GetSprite(0, 0);
                    int[] chara2 = seb.GetSprite(1, 0);
                    mx = chara[6] + ch_disW;
                    my = chara[7] + ch_disH;
                
                    mx2 = chara2[6] + ch_disW_inversion;
                    my2 = chara2[7] + ch_disH_inversion;
                }
                catch (System.Exception)
                {
                }
                // ch_attitude does not index SEB_NAME directly. It goes through CH_ATTITUDE first.
                // ch_statndIndex is used as an index into mapchipData_ to show a second mapchip
                // name.
                string[][] list = {
                        new string[]{"<< 次のページへ"+state_+" >> ﾌﾟﾚｲに位置check", "   "},
                        new string[]{"cmapchipDataIndex", "　　" + this.apdat_.mapchipData_[cmapchipDataIndex].name_},
                        new string[]{"ch_sx", "　　" + ch_sx},
                        new string[]{"ch_sy", "　　" + ch_sy},
                        new string[]{"ch_humanNum", "　　" + ch_humanNum},
                        new string[]{"ch_attitude", "　　" + Human.SEB_NAME[CH_ATTITUDE[ch_attitude]]},
                        new string[]{"ch_humanDirect", "　　" + ch_humanDirect},
                        
                        new string[]{"ch_statndIndex", "　　" + this.apdat_.mapchipData_[ch_statndIndex].name_},
                    };
                // This is the same layout loop as the other pages. The first label here carries
                // extra text after the page number.
                g.SetColor( Graphics.GetColorOfRGB(255,255,255) );
                for( int i=0; i<list.Length; i++ ){
                    g.DrawString( list[i][0], 20, 10+i*14 );
                    g.DrawString( list[i][1], 120, 10+i*14 );
                    if( this.select_ == i ){
                        g.DrawString( "○", 5, 10+i*14 );
                    }
                }
                // Draw_checkDepth2_testHumanNum runs between the clear and the flush of the z-sort
                // list.
                apdat_.ClearZSortObjects();
                Draw_checkDepth2_testHumanNum(g);
                apdat_.DrawZSortObjects(g, false);
            
            }
            else if (state_ == 12) {
                // Resetting a zero ch_ga_allNum to 20 keeps the clear-rate division below from
                // dividing by zero. The percentage is integer division: 7 clears out of 20 gives
                // 35%, and 1 out of 3 gives 33%.
                if (ch_ga_allNum == 0) {
                    ch_ga_allNum = 20;
                }
                // The anime, value and skill rows read static fields on GameMachine. The
                // difficulty row reads dispGameMachine1_ on UserData.
                string[][] list = {
                    new string[]{"<< 次のページへ"+state_+" >> ｹﾞｰﾑｱﾆﾒﾁｪｯｸ", "   "},
                    new string[]{"gameAnime", "　　"},
                    new string[]{"start", "　　"},
                    new string[]{"ch_anime","　　" + this.on_off[GameMachine.GAMEANIME_CHMODE]},
                    new string[]{"ch_value1", "　　" + GameMachine.GAMEANIME_CHVALUE1},
                    new string[]{"ch_value2", "　　" + GameMachine.GAMEANIME_CHVALUE2},
                    new string[]{"ﾌﾟﾚｲﾔｰのウデ", "　　" + GameMachine.debug_playerAbilityEva},
                    new string[]{"ｹﾞｰﾑ機難易度", "　　" + UserData.dispGameMachine1_.gameDifficult_},
                    
                    new string[]{"SCORE", "　　"},
                    new string[]{"clear率(決定)","　　" + ch_ga_clearNum + "/" + ch_ga_allNum + " (" + (ch_ga_clearNum*100/ch_ga_allNum) + "%)"}
                };
                // After the table is drawn, Draw_checkDepth4_act draws this page's check view,
                // without a z-sort clear or flush here.
                g.SetColor( Graphics.GetColorOfRGB(255,255,255) );
                for( int i=0; i<list.Length; i++ ){
                    g.DrawString( list[i][0], 20, 10+i*14 );
                    g.DrawString( list[i][1], 120, 10+i*14 );
                    if( this.select_ == i ){
                        g.DrawString( "○", 5, 10+i*14 );
                    }
                }

                // ObjIDの確認と微調整用
                Draw_checkDepth4_act(g);
                
            }
            else if (state_ == 13) {
                
                // The UFO catcher machine is fetched before the table. The table's UFO rows are
                // labels with blank values.
                GameMachine gm = this.GetUfoGameMachine();
                string[][] list = {
                    new string[]{"<< 次のページへ"+state_+" >> gameｸﾚｰﾝ", "   "},
                    new string[]{"UFOｷｬｯﾁｬｰstart", "　　"},
                    new string[]{"ufo_px", "　　"},
                    new string[]{"ufo_py", "　　"},
                    new string[]{"ufo_phase", "　　"},
                    new string[]{"ufo_anime", "　　"},
                    new string[]{"ufo_resultAuto", "　　"},
                    new string[]{"ufo_resultId", "　　"},
                };
                // After the table, Draw_checkDepth3_ufo draws the crane check view. As on page 12,
                // this page has no z-sort clear or flush of its own.
                g.SetColor( Graphics.GetColorOfRGB(255,255,255) );
                for( int i=0; i<list.Length; i++ ){
                    g.DrawString( list[i][0], 20, 10+i*14 );
                    g.DrawString( list[i][1], 120, 10+i*14 );
                    if( this.select_ == i ){
                        g.DrawString( "○", 5, 10+i*14 );
                    }
                }
                // ObjIDの確認と微調整用
                Draw_checkDepth3_ufo(g);
            }
            else if (state_ == 14) {
                

                // This repeats page 11's mapchip and sprite lookup. If either sprite read throws,
                // the four offsets stay 0.
                MapchipData md = apdat_.mapchipData_[cmapchipDataIndex];
                int mx = 0;
                int my = 0;
                int mx2 = 0;
                int my2 = 0;
                Seb seb = this.apdat_.resMapChip_.seb[md.seb_];
                try
                {
                    int[] chara = seb.GetSprite(0, 0);
                    int[] chara2 = seb.GetSprite(1, 0);
                    mx = chara[6] + ch_disW;
                    my = chara[7] + ch_disH;
                
                    mx2 = chara2[6] + ch_disW_inversion;
                    my2 = chara2[7] + ch_disH_inversion;
                }
                catch (System.Exception)
                {
                }
                // The depth option defaults to 0 and is read only when the row for ch_mapchipFrame
                // is longer than cdepthOptionIndex. For example, with a row of length 2, index 2
                // shows 0 instead of throwing.
                int chMapchipDepthOption = 0;
                if (md.depthOption_[ch_mapchipFrame].Length > cdepthOptionIndex)
                {
                    chMapchipDepthOption = md.depthOption_[ch_mapchipFrame][ cdepthOptionIndex];
                }
                // This table extends page 11's rows with the mapchip frame, depth, chara data and
                // depth option values.
                string[][] list = {
                        new string[]{"<< 次のページへ"+state_+" >> ﾌﾟﾚｲに位置check", "   "},
                        new string[]{"cmapchipDataIndex", "　　" + this.apdat_.mapchipData_[cmapchipDataIndex].name_},
                        new string[]{"ch_sx", "　　" + ch_sx},
                        new string[]{"ch_sy", "　　" + ch_sy},
                        new string[]{"ch_humanNum", "　　" + ch_humanNum},
                        new string[]{"ch_attitude", "　　" + Human.SEB_NAME[CH_ATTITUDE[ch_attitude]]},
                        new string[]{"ch_humanDirect", "　　" + ch_humanDirect},
                        new string[]{"ch_mapchipFrame", "　　" + ch_mapchipFrame},
                        new string[]{"ch_depth", "　　" + cdepth},
                        new string[]{"ch_charaData", "　　" + ch_charaData},
                        new string[]{"ch_depthOptionIndex", "　　" + cdepthOptionIndex},
                        new string[]{"ch_depthOption", "　　" + chMapchipDepthOption},
                    };
                g.SetColor( Graphics.GetColorOfRGB(255,255,255) );
                for( int i=0; i<list.Length; i++ ){
                    g.DrawString( list[i][0], 20, 10+i*14 );
                    g.DrawString( list[i][1], 120, 10+i*14 );
                    if( this.select_ == i ){
                        g.DrawString( "○", 5, 10+i*14 );
                    }
                }
                // Only this page calls Zsort, with 3, between adding objects through
                // Draw_checkDepth2 and drawing them.
                apdat_.ClearZSortObjects();
                Draw_checkDepth2(g);
                apdat_.Zsort(3);
                apdat_.DrawZSortObjects(g, false);
                // White is set again after the scene is drawn, so the status line at y = 228 is
                // white whatever colour the preview left set.
                g.SetColor( Graphics.GetColorOfRGB(255,255,255) );
                g.DrawString("1key anime " + this.on_off[ch_anime], 0, 228 );
            }
            else if (state_ == 15) {
            
                // Two screen points are converted to global coordinates: the screen origin and
                // (ch_sx, ch_sy). The ch_gx and ch_gy rows show the differences between them in x
                // and in z.
                Vector3D g1 = new Vector3D();
                Vector3D g2 = new Vector3D();
                    
                Camera.ConvertScreenToGlobal(new int[] { 0, 0 }, g1);
                Camera.ConvertScreenToGlobal(new int[] { ch_sx, ch_sy }, g2);
                    
                // cposx, cposy and cdepth are shown as raw values, and cmapchipDataIndex is shown
                // by name.
                string[][] list = {
                    new string[]{"<< 次のページへ"+state_+" >> ﾏｯﾌﾟﾁｯﾌﾟのdepth", "   "},
                    new string[]{"cposx", "　　" + cposx},
                    new string[]{"cposy", "　　" + cposy},
                    new string[]{"cdepth", "　　" + cdepth}, 
                    new string[]{"cmapchipDataIndex", "　　" + this.apdat_.mapchipData_[ cmapchipDataIndex].name_},
                    new string[]{"ch_sx", "　　" + ch_sx},
                    new string[]{"ch_sy", "　　" + ch_sy},
                    
                    new string[]{"ch_gx", "　　" + (g2.x_ - g1.x_)},
                    new string[]{"ch_gy", "　　" + (g2.z_ - g1.z_)},
                };
                g.SetColor( Graphics.GetColorOfRGB(255,255,255) );
                for( int i=0; i<list.Length; i++ ){
                    g.DrawString( list[i][0], 20, 10+i*14 );
                    g.DrawString( list[i][1], 120, 10+i*14 );
                    if( this.select_ == i ){
                        g.DrawString( "○", 5, 10+i*14 );
                    }
                }
                // Draw_checkDepth runs between the clear and the flush of the z-sort list.
                apdat_.ClearZSortObjects();
                Draw_checkDepth(g);
                
                
                apdat_.DrawZSortObjects(g, false);
                
                
                
                
            }
            else if (state_ == 16) {
                
                // その他
                string[][] list = {
                    new string[]{"<< 次のページへ"+state_+" >> ", "   "},
                    new string[]{"表示_ｹﾞｰﾑ機選択確率","　　　　" + this.on_off[UserData.DEBUG_DISP_SELECTRATE]},
                    new string[]{"ゲーム要素open", "　　　　" + this.on_off[value_gameElement]},
                    new string[]{"ユーザー操作モード(決定)","　　"},
                    new string[]{"大会モードstart(決定)","　　"},
                    new string[]{"test_右上ｳｨﾝﾄﾞｳ", "　　" + UserData.RTWIN_TYPE_NAME[ch_rtWin]},
                    new string[]{"大会モード2start(決定)","　　"},
                    new string[]{"店員出現(決定)","　　"},
                    new string[]{"ﾃﾞﾊﾞｯｸﾍﾞﾝﾁ", "　　" + this.on_off[UserData.DEBUG_BENCH]},
                    new string[]{"ﾃﾞﾊﾞｯｸObj", "　　" + this.on_off[UserData.DEBUG_USEOBJ]},
                    new string[]{"拡張_方向", "　　" + UserData.EXTENSIONMODE_NAME[UserData.ch_extension_direct]},
                    new string[]{"拡張_距離", "　　" + UserData.ch_extension_dis},
                    new string[]{"地面", "　　" + udat_.mapchipFloorId_},
                    new string[]{"自動ドアのα値", "　　" + MapchipData.AUTODOOR_ALPHA},
                    new string[]{"窓ｶﾞﾗｽのα値", "　　" + MapchipData.WINDOW_ALPHA},
                    new string[]{"ﾗｲﾊﾞﾙ店の確認", "　　" + on_off[ch_rival]},
                };
                // Page 16 only toggles and shows settings, so it draws no preview after its table.
                g.SetColor( Graphics.GetColorOfRGB(255,255,255) );
                for( int i=0; i<list.Length; i++ ){
                    g.DrawString( list[i][0], 20, 10+i*14 );
                    g.DrawString( list[i][1], 120, 10+i*14 );
                    if( this.select_ == i ){
                        g.DrawString( "○", 5, 10+i*14 );
                    }
                }
            }
            else if (state_ == 17) {
                // Tournamentmodeの計算
                string[][] list = {
                    new string[]{"<< 次のページへ"+state_+" >> ", "   "},
                    new string[]{"大会モードstart(決定)","　　　　" + TMMODE_STR[ch_tmMode] },
                    new string[]{"キャラ1P", "　　　　" + apdat_.actChara_[TournamentManager.DEBUG_CHARACHANGE_DATA[0]].name_},
                    new string[]{"キャラ2P", "　　　　" + apdat_.actChara_[TournamentManager.DEBUG_CHARACHANGE_DATA[1]].name_},
                    new string[]{"key_1", "　　"},
                    new string[]{"key_2", "　　"},
                    new string[]{"key_3", "　　"},
                    new string[]{"表示ﾓｰﾄﾞ", "　　"},
                    new string[]{"操作ﾓｰﾄﾞ", "　　"},
                    new string[]{"ｵｰﾄｶﾞｰﾄﾞﾓｰﾄﾞ", "　　" + on_off[TournamentManager.autoGuardMode]}
                };
                // On page 17, the 1P and 2P rows index actChara_ through DEBUG_CHARACHANGE_DATA[0]
                // and [1], and the mode row indexes TMMODE_STR with ch_tmMode. This page draws no
                // preview.
                g.SetColor( Graphics.GetColorOfRGB(255,255,255) );
                for( int i=0; i<list.Length; i++ ){
                    g.DrawString( list[i][0], 20, 10+i*14 );
                    g.DrawString( list[i][1], 120, 10+i*14 );
                    if( this.select_ == i ){
                        g.DrawString( "○", 5, 10+i*14 );
                    }
                }
                
                
            }
            
        }
    }
}

/*
 * Advances one frame: services the audio engine, acts on any exit request the running level has
 * raised, then runs the handler for the current state and finally the base update. A level leaving
 * for the exhibition menu or the main menu triggers a reset of the setup fields; on a main-menu
 * exit the result is also filed by tourneyMatchNo. A won odd-numbered match holds its score and
 * returns to the tournament menu with MatchSetting pointing at the next match. A won even-numbered
 * match keeps the best scores, counts a win and, except after match 10, clears the next
 * tournament's lock. A loss at either stage counts a loss and ends the run.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ObmeLia
{
    public partial class Game1 : Game
    {
        protected override void Update(GameTime gameTime)
        {
            // The audio engine is serviced every frame before anything else, since XACT cues only
            // advance through regular AudioEngine.Update calls.
            audioEngine.Update();
            if (level != null)
            {
                // Each request flag is cleared as soon as it is seen, so the reset and state
                // change run once per request.
                if (level.changeToSettingsState)
                {
                    level.changeToSettingsState = false;
                    // defaultEverything plus the assignments below return the setup screens to
                    // their first step: stage 0, every slot on PlayerIndex.One, and every keeper
                    // and striker option back to 6.
                    defaultEverything();
                    stage = 0;
                    firstPlayer = 20;
                    slot1 = PlayerIndex.One;
                    slot2 = PlayerIndex.One;
                    slot3 = PlayerIndex.One;
                    slot4 = PlayerIndex.One;
                    completedStartup = false;
                    indexToEdit = 0;
                    columnToEdit = 0;
                    Team1KeeperOption = 6;
                    Team1StrikerOption = 6;
                    Team2KeeperOption = 6;
                    Team2StrikerOption = 6;
                    currentState = GameState.exhibitionMenu;
                }

                if (level.changeToMainState)
                {
                    level.changeToMainState = false;

                    // An exhibition exit goes to the main menu here; the reset below still runs,
                    // and with tourneyMatchNo 0 the chain after it either matches nothing or
                    // reaches its last branch, so mainMenu stays.
                    if (tourneyMatchNo == 0 && tourneyType == false)
                    {
                        defaultEverything();
                        stage = 0;
                        firstPlayer = 20;
                        slot1 = PlayerIndex.One;
                        slot2 = PlayerIndex.One;
                        slot3 = PlayerIndex.One;
                        slot4 = PlayerIndex.One;
                        completedStartup = false;
                        indexToEdit = 0;
                        columnToEdit = 0;
                        Team1KeeperOption = 6;
                        Team1StrikerOption = 6;
                        Team2KeeperOption = 6;
                        Team2StrikerOption = 6;

                        MatchSetting = 0;

                        tourneyMatchNo = 0;

                        intermissionPoint = false;

                        currentState = GameState.mainMenu;
                        notJustBack = false;
                    }


                    // This reset runs on every main-menu exit, whether or not a tournament match
                    // was being played.
                    defaultEverything();
                    stage = 0;
                    firstPlayer = 20;
                    slot1 = PlayerIndex.One;
                    slot2 = PlayerIndex.One;
                    slot3 = PlayerIndex.One;
                    slot4 = PlayerIndex.One;
                    completedStartup = false;
                    indexToEdit = 0;
                    columnToEdit = 0;
                    Team1KeeperOption = 6;
                    Team1StrikerOption = 6;
                    Team2KeeperOption = 6;
                    Team2StrikerOption = 6;
                    // The main menu skips its first frame's input, so a held A or Enter does not
                    // reopen the tournament.
                    notJustBack = false;

                    if (level.playerWins == false)
                    {
                        // A loss ends the run; match pairs map to save counters as 1-2 nature, 3-4
                        // hydro, 5-6 force, 7-8 pain, 9-10 titan. Each block zeroes
                        // tourneyMatchNo, so at most one of these counters rises.
                        if (tourneyMatchNo == 1 || tourneyMatchNo == 2)
                        {
                            save.natureLosses++;
                            MatchSetting = 0;
                            intermissionPoint = false;
                            tourneyMatchNo = 0;
                            currentState = GameState.mainMenu;
                        }

                        if (tourneyMatchNo == 3 || tourneyMatchNo == 4)
                        {
                            save.hydroLosses++;
                            MatchSetting = 0;
                            intermissionPoint = false;
                            tourneyMatchNo = 0;
                            currentState = GameState.mainMenu;
                        }

                        if (tourneyMatchNo == 5 || tourneyMatchNo == 6)
                        {
                            save.forceLosses++;
                            MatchSetting = 0;
                            intermissionPoint = false;
                            tourneyMatchNo = 0;
                            currentState = GameState.mainMenu;
                        }

                        if (tourneyMatchNo == 7 || tourneyMatchNo == 8)
                        {
                            save.painLosses++;
                            MatchSetting = 0;
                            intermissionPoint = false;
                            tourneyMatchNo = 0;
                            currentState = GameState.mainMenu;
                        }

                        if (tourneyMatchNo == 9 || tourneyMatchNo == 10)
                        {
                            save.titanLosses++;
                            MatchSetting = 0;
                            intermissionPoint = false;
                            tourneyMatchNo = 0;
                            currentState = GameState.mainMenu;
                        }
                    }

                    else if (tourneyMatchNo == 2)
                    {
                        // A won final keeps the best goal margin per tournament: a stored pair is
                        // replaced only when the new difference is strictly larger, e.g. stored
                        // 3-1 gives way to 4-1 but not to 2-0. The semifinal pair kept from the
                        // odd match is tested here too, so a semifinal score is saved only once
                        // the final is won.
                        newScoreA2 = level.team1Score;
                        newScoreB2 = level.team2Score;
                        if (save.natureSemifinalScoreA - save.natureSemifinalScoreB < (newScoreA1 - newScoreB1))
                        {
                            save.natureSemifinalScoreA = newScoreA1;
                            save.natureSemifinalScoreB = newScoreB1;
                        }

                        if (save.natureFinalScoreA - save.natureFinalScoreB < (newScoreA2 - newScoreB2))
                        {
                            save.natureFinalScoreA = newScoreA2;
                            save.natureFinalScoreB = newScoreB2;
                        }
                        save.natureWins++;
                        // Winning the nature final clears hydroLock; the later finals clear force,
                        // pain and titan in turn, and the titan final clears none.
                        save.hydroLock = false;
                        MatchSetting = 0;
                        tourneyMatchNo = 0;
                        intermissionPoint = false;
                        currentState = GameState.mainMenu;
                        notJustBack = false;
                    }

                    else if (tourneyMatchNo == 4)
                    {
                        newScoreA2 = level.team1Score;
                        newScoreB2 = level.team2Score;
                        if (save.hydroSemifinalScoreA - save.hydroSemifinalScoreB < (newScoreA1 - newScoreB1))
                        {
                            save.hydroSemifinalScoreA = newScoreA1;
                            save.hydroSemifinalScoreB = newScoreB1;
                        }

                        if (save.hydroFinalScoreA - save.hydroFinalScoreB < (newScoreA2 - newScoreB2))
                        {
                            save.hydroFinalScoreA = newScoreA2;
                            save.hydroFinalScoreB = newScoreB2;
                        }
                        save.hydroWins++;
                        save.forceLock = false;
                        MatchSetting = 0;
                        tourneyMatchNo = 0;
                        intermissionPoint = false;
                        currentState = GameState.mainMenu;
                        notJustBack = false;
                    }

                    else if (tourneyMatchNo == 6)
                    {
                        newScoreA2 = level.team1Score;
                        newScoreB2 = level.team2Score;
                        if (save.forceSemifinalScoreA - save.forceSemifinalScoreB < (newScoreA1 - newScoreB1))
                        {
                            save.forceSemifinalScoreA = newScoreA1;
                            save.forceSemifinalScoreB = newScoreB1;
                        }

                        if (save.forceFinalScoreA - save.forceFinalScoreB < (newScoreA2 - newScoreB2))
                        {
                            save.forceFinalScoreA = newScoreA2;
                            save.forceFinalScoreB = newScoreB2;
                        }
                        save.forceWins++;
                        save.painLock = false;
                        MatchSetting = 0;
                        tourneyMatchNo = 0;
                        intermissionPoint = false;
                        currentState = GameState.mainMenu;
                        notJustBack = false;
                    }

                    else if (tourneyMatchNo == 8)
                    {
                        newScoreA2 = level.team1Score;
                        newScoreB2 = level.team2Score;
                        if (save.painSemifinalScoreA - save.painSemifinalScoreB < (newScoreA1 - newScoreB1))
                        {
                            save.painSemifinalScoreA = newScoreA1;
                            save.painSemifinalScoreB = newScoreB1;
                        }

                        if (save.painFinalScoreA - save.painFinalScoreB < (newScoreA2 - newScoreB2))
                        {
                            save.painFinalScoreA = newScoreA2;
                            save.painFinalScoreB = newScoreB2;
                        }
                        save.painWins++;
                        save.titanLock = false;
                        MatchSetting = 0;
                        tourneyMatchNo = 0;
                        intermissionPoint = false;
                        currentState = GameState.mainMenu;
                        notJustBack = false;
                    }

                    else if (tourneyMatchNo == 10)
                    {
                        newScoreA2 = level.team1Score;
                        newScoreB2 = level.team2Score;
                        if (save.titanSemifinalScoreA - save.titanSemifinalScoreB < (newScoreA1 - newScoreB1))
                        {
                            save.titanSemifinalScoreA = newScoreA1;
                            save.titanSemifinalScoreB = newScoreB1;
                        }

                        if (save.titanFinalScoreA - save.titanFinalScoreB < (newScoreA2 - newScoreB2))
                        {
                            save.titanFinalScoreA = newScoreA2;
                            save.titanFinalScoreB = newScoreB2;
                        }
                        save.titanWins++;
                        MatchSetting = 0;
                        tourneyMatchNo = 0;
                        intermissionPoint = false;
                        currentState = GameState.mainMenu;
                        notJustBack = false;
                    }

                    else if (tourneyMatchNo == 1)
                    {
                        // A won semifinal keeps its score in newScoreA1/newScoreB1 until the final
                        // ends. It sets MatchSetting to the next even number so the next confirm
                        // in TournamentMatch starts the final. tourneyMatchNo stays 0 until that
                        // confirm sets it again.
                        newScoreA1 = level.team1Score;
                        newScoreB1 = level.team2Score;
                        MatchSetting = 2;
                        intermissionPoint = true;
                        tourneyMatchNo = 0;
                        currentState = GameState.tournamentMenu;
                    }

                    else if (tourneyMatchNo == 3)
                    {
                        newScoreA1 = level.team1Score;
                        newScoreB1 = level.team2Score;
                        MatchSetting = 4;
                        intermissionPoint = true;
                        tourneyMatchNo = 0;
                        currentState = GameState.tournamentMenu;
                    }

                    else if (tourneyMatchNo == 5)
                    {
                        newScoreA1 = level.team1Score;
                        newScoreB1 = level.team2Score;
                        MatchSetting = 6;
                        intermissionPoint = true;
                        tourneyMatchNo = 0;
                        currentState = GameState.tournamentMenu;
                    }

                    else if (tourneyMatchNo == 7)
                    {
                        newScoreA1 = level.team1Score;
                        newScoreB1 = level.team2Score;
                        MatchSetting = 8;
                        intermissionPoint = true;
                        tourneyMatchNo = 0;
                        currentState = GameState.tournamentMenu;
                    }

                    else if (tourneyMatchNo == 9)
                    {
                        newScoreA1 = level.team1Score;
                        newScoreB1 = level.team2Score;
                        MatchSetting = 10;
                        intermissionPoint = true;
                        tourneyMatchNo = 0;
                        currentState = GameState.tournamentMenu;
                    }

                    else
                    {
                        // Reached by a win with tourneyMatchNo 0, as after an exhibition match, or
                        // by any number outside 1 to 10.
                        MatchSetting = 0;
                        tourneyMatchNo = 0;
                        intermissionPoint = false;
                        currentState = GameState.mainMenu;
                    }
                }
            }

            switch (currentState)
            {
                case GameState.mainMenu:
                    // tourneyNo is set back to 1 on every main-menu frame, before that frame's
                    // input is handled.
                    tourneyNo = 1;
                    HandleInputMenu();
                    break;
                case GameState.confirm:
                    HandleInputDeleteConfirm();
                    break;
                case GameState.confirmQuit:
                    HandleInputQuitConfirm();
                    break;
                case GameState.Tutorial:
                    HandleInputTutorial();
                    break;
                case GameState.credits:
                    HandleInputCredits();
                    break;
                case GameState.startScreen:
                    HandleInputStartScreen();
                    break;

                case GameState.teamSelect:
                    DoATeamSelectMenu();
                    break;

                case GameState.exhibitionMenu:
                    DoAnExhibitionMenu();
                    // These run after the handler on each frame: the exhibition menu clears
                    // MatchSetting and sets levelTourneyType false, and the tournament menu sets
                    // it true.
                    MatchSetting = 0;
                    levelTourneyType = false;
                    break;

                case GameState.tournamentMenu:
                    DoTournamentSelect();
                    levelTourneyType = true;
                    break;

                case GameState.mainGame:

                    // While paused the level is not updated, though Draw still renders it and
                    // passes the paused flag along.
                    if (!paused)
                    {
                        level.Update(gameTime, spriteBatch, usingTut, usingScen);
                    }

                    break;
                case GameState.gameOver:
                    // gameOver has no draw case, so Exit runs after a frame that shows only the
                    // black clear.
                    this.Exit();
                    break;
            }

            // base.Update updates any registered game components after the state handler has run.
            base.Update(gameTime);
        }
    }
}

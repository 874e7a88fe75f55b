/*
 * The tutorial's pages. The menu test shows that A on page Three returns to the main menu.
 */
namespace ObmeLia
{
    enum TutorialPage
    {
        One,
        Two,
        Three
    }
}

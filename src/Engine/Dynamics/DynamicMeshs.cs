/*
 * Each Render call draws the ball first, then the players.
 */
namespace Viewer.Engine.Dynamics{
    public class DynamicMeshs{
        Ball myBall = new Ball();
        Players myPlayers = new Players();

        public void Render(){
            myBall.Render();
            myPlayers.Render();
        }
    }
}

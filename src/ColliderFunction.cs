/*
 * Static billiard physics on a flat table. Positions and velocities are 2D (x, y), and the Vector3
 * values built here put y into z. The three …CollisionTime predictors each solve for the time of
 * contact within a step and return a Define.BallCollision, or the default one when nothing is hit
 * in range. The Handle methods change velocity and spin at contact, and point contacts reuse the
 * cushion response in HandleBallLine. MoveBall advances a ball, and rotate turns its model and
 * then applies cloth friction through tableBallFriction.
 */
using UnityEngine;
using Assets.Scripts.DB;

/// <summary>
/// 处理球之间，球与边的碰撞，摩擦，和碰库.
/// </summary>
public class ColliderFunction : MonoBehaviour
{
		/// <summary>
		/// Shared by every ball. Each MoveBall call adds one, and the tenth call runs the near-zero
		/// velocity cleanup on whichever ball it is moving, then resets the count.
		/// </summary>
		public static int Time;
		/// <summary>
		/// 球与球碰撞.
		/// </summary>
		/// <param name="pBallBall">P ball ball.</param>
		public static void HandleCollisionBallBall (Define.BallCollision pBallBall)
		{
				BallController ball1 = pBallBall.ball1;
				BallController ball2 = pBallBall.ball2;
		
				// Delta points from ball2's centre to ball1's; dividing by S gives the unit line
				// of centres, so the two centres must not coincide.
				float DeltaX = ball1.position.x - ball2.position.x;
				float DeltaY = ball1.position.y - ball2.position.y;
		
				// S = sqrt(x*x+y*y)
				float S = Mathf.Sqrt (DeltaX * DeltaX + DeltaY * DeltaY);
		
				float normalX = DeltaX / S;
				float normalY = DeltaY / S;
		
				// Splits each velocity into its part along the line of centres (the *_collide
				// values) and the rest; the *vertical values are that rest with its sign flipped.
				float p1 = ball1.velocity.x * (-normalX) + ball1.velocity.y * (-normalY); // dot product
				float v1_collide_x = (ball1.velocity.x * (-normalX) + ball1.velocity.y * (-normalY)) * (-normalX);
				float v1_collide_y = p1 * (-normalY);
				float v1verticalX = v1_collide_x - ball1.velocity.x;
				float v1verticalY = v1_collide_y - ball1.velocity.y;
		
				float p2 = ball2.velocity.x * (normalX) + ball2.velocity.y * (normalY); // dot product
				float v2_collide_x = (ball2.velocity.x * (normalX) + ball2.velocity.y * (normalY)) * (normalX);
				float v2_collide_y = p2 * (normalY);
				float v2verticalX = v2_collide_x - ball2.velocity.x;
				float v2verticalY = v2_collide_y - ball2.velocity.y;
		
				// Each ball keeps its own sideways part and takes the other ball's part along the
				// line of centres. ball2's result is then scaled by 0.5 when BallFlag is true and
				// by 0.9 otherwise. Example: ball1 moving (1, 0) hits a resting ball2 head on and
				// ends at (0, 0), while ball2 ends at (0.5, 0) with BallFlag true.
				ball1.velocity.x = -v1verticalX + v2_collide_x;
				ball1.velocity.y = -v1verticalY + v2_collide_y;
				if(PlayerData.Ins.BallFlag == true){
					ball2.velocity.x = (-v2verticalX + v1_collide_x)*0.5f;
					ball2.velocity.y = (-v2verticalY + v1_collide_y)*0.5f;
				}
				else {
					ball2.velocity.x = (-v2verticalX + v1_collide_x)*0.9f;//降低母球传递速度
					ball2.velocity.y = (-v2verticalY + v1_collide_y)*0.9f;//降低母球传递速度
				}
				ball1.Forward = new Vector3 (ball1.velocity.x, 0, ball1.velocity.y);
				ball2.Forward = new Vector3 (ball2.velocity.x, 0, ball2.velocity.y);
		}

/// <summary>
/// 球与边缘碰撞.
/// </summary>
/// <param name="collision">Collision.</param>
		public static void HandleCollisionBallLine (Define.BallCollision collision)
		{
				HandleBallLine (collision.ball1, collision.Theta);
		}

		/// <summary>
		/// theta is the cushion angle in radians. Velocity and spin are rotated into cushion axes,
		/// the cushion response is applied, and the result is rotated back.
		/// </summary>
		public static void HandleBallLine (BallController ball, float theta)
		{
				// Rotating by theta gives velocity and x-y spin in cushion axes, one part along
				// the cushion and one normal to it. The rotation back at the end uses the inverse
				// matrix. Spin.z turns about the vertical axis, so it needs no rotation.
				float cos = Mathf.Cos (theta);
				float sin = Mathf.Sin (theta);
				float velocityAlong = cos * ball.velocity.x - sin * ball.velocity.y;
				float velocityNormal = sin * ball.velocity.x + cos * ball.velocity.y;
				float spinAlong = cos * ball.Spin.x - sin * ball.Spin.y;
				float spinNormal = sin * ball.Spin.x + cos * ball.Spin.y;


                spinAlong -= velocityNormal * Define.CUSHION_SPIN_RATIO / Define.Radius;
                // Slip compares sliding speed along the cushion with the rim speed from vertical
                // spin. Friction opposes the slip and is capped both by the slip and by 0.2 of the
                // normal speed, so slow hits get little of it. Zero slip gives a zero cap, so the
                // -1 sign picked there has no effect.
                float slip = velocityAlong - ball.Spin.z * (Define.Radius);
                float slipAbs = Mathf.Abs((slip));
                int slipSign = slip > 0 ? (1) : (-1);
                float slipLimit = slipAbs / Define.FIVE_DIV_TWO;
                float frictionLimit = 0.2f * Mathf.Abs(velocityNormal);
                float friction = -slipSign * Mathf.Min(slipLimit, frictionLimit);
   
                velocityAlong = velocityAlong + friction / Define.FIVE_DIV_TWO;
                // The normal part reverses and shrinks by COEFFICIENT_OF_RESTITUTION; spinNormal
                // and Spin.z leave the hit unchanged.
                velocityNormal = - velocityNormal * Define.COEFFICIENT_OF_RESTITUTION;

                ball.velocity.x = cos * velocityAlong + sin * (velocityNormal);
                ball.velocity.y = -sin * velocityAlong + cos * (velocityNormal);

                ball.Spin.x = cos * spinAlong + sin * (spinNormal);
                ball.Spin.y = -sin * spinAlong + cos * (spinNormal);
		}

		public static void HandleCollisionBallPoint (Define.BallCollision collision)
		{
				BallController ball1 = collision.ball1.GetComponent<BallController> ();
		
				float xdiffer = collision.Point.x - ball1.position.x;
				float ydiffer =collision.Point.y - ball1.position.y;
				// Treats the point as a tiny cushion lying across the contact direction.
				// calculateTheta gets the centre-to-point vector turned a quarter turn, and the
				// result is negated the same way ballLineCollisionTime negates a segment's angle.
				float theta = -calculateTheta (ydiffer, -xdiffer);
		
		
				HandleBallLine (ball1, theta);


		}

		/// <summary>
		/// deltaTime is the time step. Position moves linearly by velocity times deltaTime.
		/// </summary>
		public static void MoveBall (BallController ballController, float deltaTime)
		{

                Time++;
                ballController.position.x = ballController.position.x + ballController.velocity.x * (deltaTime);
                ballController.position.y = ballController.position.y + ballController.velocity.y * (deltaTime);
                // A pocketed real ball is kept at a speed of at least GetdownY, with its direction
                // kept. It sinks in positionY by its speed times deltaTime, and downtime grows at
                // half rate.
                if (ballController.State == Define.BallState.In_Pocket && ballController.Type == Define.BallType.TrueBall)
                {
                    ballController.downtime += deltaTime * 0.5f;
                    if (ballController.velocity.magnitude < ballController.GetdownY)
                    {
                        ballController.velocity = ballController.velocity * ballController.GetdownY / ballController.velocity.magnitude;
                    };
                    ballController.positionY = ballController.positionY - ballController.velocity.magnitude * deltaTime;
                };
                if (Time == 10)
                {
                    if (Mathf.Abs(ballController.velocity.x) < 1E-06f)
                    {
                        ballController.velocity.x = 0;
                    };
                    if (Mathf.Abs(ballController.velocity.y) < 1E-06f)
                    {
                        ballController.velocity.y = 0;
                    };
                    if (ballController.velocity.magnitude <= 0)
                    {
                        ballController.ClearFlag();
                    };
                    Time = 0;
		        }
		}

		/// <summary>
		/// Cloth friction over step deltaTime. Sliding friction first removes the slip between the
		/// contact point and the cloth; any time left in the step is spent rolling.
		/// </summary>
		public static void tableBallFriction (BallController ball, float deltaTime)
		{

			if (ball.IsMovingorSpining == false)
			{
				return;
			}
			// (Vx, Vy) is the negated slip of the contact point against the cloth, so it points
			// the way sliding friction acts; V is the slip speed.
			float Vx = -ball.velocity.x - Define.Radius * ball.Spin.y;//当前球的速度减去摩擦力速度
			float Vy = -ball.velocity.y + Define.Radius * ball.Spin.x;
			float V = Mathf.Sqrt(Vx * Vx + Vy * Vy);
			// Time needed for a deceleration of 0.98 to remove the slip. The branch below applies
			// 0.98 times the sliding time used in this step, along the friction direction, and
			// changes spin to match.
			float slideTime = Define.TWO_DIV_SEVEN * V / 0.98f;
			float k;
			float Vrel;
			if (Define.TWO_DIV_SEVEN * V / 0.98f > Define.ALMOST_ZERO)
			{
				k = Mathf.Min(slideTime, deltaTime);
                Vrel = 0.98f * k;
				Vx = Vx * Vrel / V;
				Vy = Vy * Vrel / V;
				ball.velocity.x = ball.velocity.x + Vx;
				ball.velocity.y = ball.velocity.y + Vy;
				ball.Spin.x = ball.Spin.x - (Define.FIVE_DIV_TWO) * Vy / Define.Radius;
				ball.Spin.y = ball.Spin.y + (Define.FIVE_DIV_TWO) * (Vx) / Define.Radius;
			}
			if (slideTime < deltaTime)
			{
                float rollingTime = deltaTime - slideTime;
                // Rolling loses 0.10878 of speed per second. Example: speed 1 rolling for 0.5 s
                // loses 0.05439, giving a factor of 0.94561. The Max with 0 stops the ball rather
                // than reversing it.
                float rollingLoss = 0.10878f * rollingTime;
				// One factor for both components, so the ball slows along a straight line. A zero
				// speed here gives NaN.
				float rollingFactor = Mathf.Max(0, 1 - rollingLoss / ball.velocity.magnitude);
				ball.velocity.x *= rollingFactor;
				ball.velocity.y *= rollingFactor;
                ball.Spin.x = ball.velocity.y / (Define.Radius);
                ball.Spin.y = - ball.velocity.x / (Define.Radius);
			}
			// Vertical spin decays toward zero by 0.098 per second and is clamped so it never
			// changes sign.
			float C = 0.098f * deltaTime;
			if (ball.Spin.z > 0)
			{
				ball.Spin.z = Mathf.Max(0, ball.Spin.z - C);
			}
			else
			{
				ball.Spin.z =Mathf.Min(0, ball.Spin.z + C);
			}
			}

		/// <summary>
		/// 球的旋转.
		/// </summary>
		/// <param name="ball">Ball.</param>
		/// <param name="deltaTime">Parameter.</param>
		public static void rotate (BallController ball, float deltaTime)
		{
				// Spin goes to the model as Euler angles in degrees, with Spin.z on the vertical
				// axis. Friction runs afterwards, so the model turns by this step's spin before
				// friction reduces it.
				if (! (ball.Spin.x == 0 && ball.Spin.y == 0 && ball.Spin.z == 0)) {
						Vector3 rotation = Vector3.zero;
						rotation.x = ball.Spin.x;
						rotation.y = ball.Spin.z;
						rotation.z = ball.Spin.y;
						ball.Ball.transform.Rotate (rotation);
				}
				tableBallFriction (ball, deltaTime);
		}

		public static bool IsCollisionLine (Vector3 position)
		{
				// Uses the Vector3's x and z as table coordinates; true once the ball's edge
				// reaches or passes the ±PositionX or ±PositionY bound.
				if (Mathf.Abs (position.x) + Define.Radius >= Define.PositionX || Mathf.Abs (position.z) + Define.Radius >= Define.PositionY) {
						return true;
				}
				return false;
		}

		/// <summary>
		/// Earliest time within maxTime at which the centres come to 0.08 apart (two radii).
		/// Otherwise the default no-hit collision with time float.MaxValue.
		/// </summary>
		public static Define.BallCollision ballBallCollisionTime (BallController ball1, BallController ball2, float maxTime)
		{
				const float R = Define.Radius + Define.Radius;
		
				float x = ball2.position.x - ball1.position.x;
				float y = ball2.position.y - ball1.position.y;
		
				float vx = ball2.velocity.x - ball1.velocity.x;
				float vy = ball2.velocity.y - ball1.velocity.y;
		
				// Solving for x^2 + y^2 - R^2 = 0 gives us our quadratic.
				float A = vx * vx + vy * vy;
				float B = 2 * (x * vx + y * vy);
				float C = x * x + y * y - R * R;
		
				// The smaller root is the first moment of contact, and B >= 0 means the gap is not
				// shrinking. Example: ball1 resting at (0, 0) and ball2 at (0.2, 0) moving (-1, 0)
				// give A = 1, B = -0.4 and C = 0.0336. Then t = (0.4 - 0.16) / 2 = 0.12, which is
				// the 0.12 gap covered at speed 1.
				float t = (-B - Mathf.Sqrt (B * B - 4 * A * C)) / (2 * A);
		
				if (t < 0 || t - Define.ALMOST_ZERO > maxTime || B >= 0) {
						return new Define.BallCollision ();
				}
				Vector2 tempVector = new Vector2 (ball1.velocity.x - ball2.velocity.x, ball1.velocity.y - ball2.velocity.y);
				return new Define.BallCollision (t, ball1, ball2, Define.CollisionType.BallBall, tempVector.magnitude);
		}

		/// <summary>
		/// Cushion segment from lineStart to lineEnd, offset inward by one radius along its left-hand
		/// normal. maxTime is the step length.
		/// </summary>
		public static Define.BallCollision ballLineCollisionTime (BallController ball, Vector2 lineStart, Vector2 lineEnd, float maxTime)
		{
                if (ball.IsMoving == false)
                {
                    return new Define.BallCollision();
                };
                float lineX = lineEnd.x - lineStart.x;
                float lineY = lineEnd.y - lineStart.y;
                float lineLength = Mathf.Sqrt(lineX * lineX + lineY * lineY); // hypot(lineEnd.x-lineStart.x, lineEnd.y-lineStart.y)
                // Offset is the ball centre measured from the start of the shifted segment, so
                // contact happens when the centre's path crosses that shifted segment.
                float normalX = -lineY / lineLength;
                float normalY = lineX / lineLength;
                float offsetX = ball.position.x - lineStart.x - normalX * (Define.Radius);
                float offsetY = ball.position.y - lineStart.y - normalY * (Define.Radius);


                // Cramer's rule for start + s·line = centre + t·velocity; a zero denominator means
                // the ball moves parallel to the cushion.
                float denominator = lineX * -ball.velocity.y - lineY * -ball.velocity.x;
                if (denominator == 0)
                {
                    return new Define.BallCollision();
                };
                float lineFraction = ((-ball.velocity.y) * offsetX - -ball.velocity.x * offsetY) / denominator;
                // s must lie strictly inside the segment, so a hit exactly at either end is
                // rejected here.
                if (lineFraction <= 0 || lineFraction >= 1)
                {
                    return new Define.BallCollision();
                };
                float hitTime = (lineX * offsetY - lineY * offsetX) / denominator;
                if (hitTime <= 0 || hitTime - Define.ALMOST_ZERO > maxTime)
                {
                    return new Define.BallCollision();
                };
                float approach = normalX * ball.velocity.x + normalY * ball.velocity.y;
                if (approach > 0)
                {
                    return new Define.BallCollision();
                };

                return new Define.BallCollision
                (hitTime, ball, -calculateTheta((lineEnd.x - lineStart.x), (lineEnd.y - lineStart.y)), Define.CollisionType.BallLine, ball.velocity.magnitude);
		}

		public static Define.BallCollision ballPointCollisionTime (BallController ball, Vector2 point, float maxTime)
		{

			if (ball.IsMoving == false)
			{
				return new Define.BallCollision();
			}
			float vv = ball.velocity.x * ball.velocity.x + ball.velocity.y * ball.velocity.y;
			float linear = -ball.velocity.x * 2 * (point.x - ball.position.x) - ball.velocity.y * 2 * (point.y - ball.position.y);
			float distanceSq = (point.x - ball.position.x) * (point.x - ball.position.x) + (point.y - ball.position.y) * (point.y - ball.position.y);
			float twoA = 2 * vv;
			float fourA = 4 * vv;
			float linearSq = linear * linear;
			float radiusSq = 0.0016f;
			// distanceSq - linear²/(4·vv) is the closest squared distance along the whole path. At
			// or above radiusSq the path misses or only grazes, and below it the square root that
			// follows is real.
			if (-linearSq / fourA + distanceSq >= radiusSq)
			{
				return new Define.BallCollision();
			}
			float hitTime = (-linear - Mathf.Sqrt(linearSq - fourA * (distanceSq - radiusSq))) / twoA;
			if (hitTime < 0 || hitTime - Define.ALMOST_ZERO > maxTime || linear > 0)
			{
				return new Define.BallCollision();
			}
			return new Define.BallCollision(hitTime, ball, point, Define.CollisionType.BallPoint, ball.velocity.magnitude);
		}

		/// <summary>
		/// Angle of the vector (x, y) in radians over [-π/2, 3π/2). Zero x gives π/2 or
		/// 3π/2.
		/// </summary>
		public static float calculateTheta (float x, float y)
		{
			if (x == 0)
			{
				return y >= 0 ? Define.HALF_PI : Define.THREE_HALVES_PI;
			}
			// Atan returns a value in (-π/2, π/2), and adding π for negative x moves it to the
			// left half. Example: (-1, 1) gives -π/4 + π = 3π/4.
			float angle = Mathf.Atan(y / x);
				return x >= 0 ? angle :(angle + Mathf.PI);
		}

}

/*
 * The page levels in stack order; callers cast them to int (RoomProtocol reads 4 and 5 as the
 * table and game levels).
 */
public enum GamePageLevel
{
	LEVEL_NORMAL,
	LEVEL_MAINLOAD,
	LEVEL_LOGIN,
	LEVEL_HALL,
	LEVEL_TABLE,
	LEVEL_GAME,
	LEVEL_COMMON,
}

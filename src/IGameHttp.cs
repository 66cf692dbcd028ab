/*
 * The receiver of a GameHttp answer: result is the text or the Texture2D, err the WWW error.
 */
public interface IGameHttp
{
    void OnResponse(GameHttp sender, object result, string err);
}

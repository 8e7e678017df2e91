/* Stands in for the iOS store SDKs' native side: the "__Internal" functions that the iOS adapters
   (BaseIOSSDKPlatform, IOSXYSDKPlatform) call in the app binary. Built as libIosSdk.so beside Stubs.dll;
   each call goes on to the handler that StoreSdk sets, which answers as the iOS SDK would. */
typedef void (*IosSdkHandler)(const char *method, const char *arg1, const char *arg2, const char *arg3);

static IosSdkHandler handler;

void SetIosSdkHandler(IosSdkHandler h) { handler = h; }

static void Call(const char *method, const char *a, const char *b, const char *c)
{
    if (handler) handler(method, a, b, c);
}

void SendInitMsg2SDK(void) { Call("SendInitMsg2SDK", 0, 0, 0); }
void SendLoginMsg2SDK(void) { Call("SendLoginMsg2SDK", 0, 0, 0); }
void SendPayMsg2SDK(const char *productName, const char *productPrice, const char *orderNo)
{
    Call("SendPayMsg2SDK", productName, productPrice, orderNo);
}

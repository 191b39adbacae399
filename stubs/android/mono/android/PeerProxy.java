// Stands in for Android's runtime: the Java object of a managed class that implements Java
// interfaces is a proxy whose calls go to the managed peer through the native method call.
package mono.android;

import java.lang.invoke.MethodType;
import java.lang.reflect.InvocationHandler;
import java.lang.reflect.Method;
import java.lang.reflect.Proxy;

public final class PeerProxy implements InvocationHandler {
    public static Object create(Class<?>[] interfaces) {
        return Proxy.newProxyInstance(PeerProxy.class.getClassLoader(), interfaces, new PeerProxy());
    }

    @Override
    public Object invoke(Object proxy, Method method, Object[] args) {
        if (method.getDeclaringClass() == Object.class) {
            switch (method.getName()) {
                case "equals": return proxy == args[0];
                case "hashCode": return System.identityHashCode(proxy);
                default: return proxy.getClass().getInterfaces()[0].getName() + "@" + Integer.toHexString(System.identityHashCode(proxy));
            }
        }
        String signature = MethodType.methodType(method.getReturnType(), method.getParameterTypes()).toMethodDescriptorString();
        return call(proxy, method.getName(), signature, args);
    }

    private static native Object call(Object proxy, String name, String signature, Object[] args);
}

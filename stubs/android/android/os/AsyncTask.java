// Stands in for Android's AsyncTask: execute runs doInBackground on a new thread, then
// onPostExecute on that thread, as there is no main looper here.
package android.os;

public abstract class AsyncTask<Params, Progress, Result> {
    protected abstract Result doInBackground(Params... params);

    protected void onPostExecute(Result result) {
    }

    @SafeVarargs
    public final AsyncTask<Params, Progress, Result> execute(Params... params) {
        new Thread(() -> onPostExecute(doInBackground(params))).start();
        return this;
    }
}

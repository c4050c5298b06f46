/*
 * Generic holders that bundle two or three values of possibly different types into one object,
 * read and written directly through the public fields t0, t1 and t2.
 */
namespace HoneyFramework 
{
    public class Multitype<T,K>
     {
         public T t0;
         public K t1;
         
         public Multitype(T t0, K t1)
         {
             this.t0 = t0;
             this.t1 = t1;
         }
     }

     public class Multitype<T, K, S>
     {
         public T t0;
         public K t1;
         public S t2;

         public Multitype(T t0, K t1, S t2)
         {
             this.t0 = t0;
             this.t1 = t1;
             this.t2 = t2;
         }
     }
}
